/*
 * Lets the user pick one installed version from a checklist, and defines VersionNumber, which
 * parses, compares and prints version strings of the form d.dd.ddd. The form prechecks the version
 * it is given, keeps at most one item checked as the selection moves, and hands back the first
 * checked item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FenraNex
{
    public partial class SelectVersionForm : Form
    {
        private readonly List<VersionNumber> InstalledVersions;
        private readonly VersionNumber LatestVersion;

        public SelectVersionForm() : this(new List<VersionNumber>(), null) { }
        public SelectVersionForm(List<VersionNumber> installedVersions, VersionNumber latestVersion)
        {
            InitializeComponent();

            InstalledVersions = installedVersions;
            LatestVersion = latestVersion;

            // Items keep the given order and display through VersionNumber.ToString; the one equal
            // to the given version starts checked.
            InstalledVersionsListBox.Items.Clear();
            foreach (var version in InstalledVersions)
            {
                var index = InstalledVersionsListBox.Items.Add(version);
                if (version.Equals(LatestVersion))
                {
                    InstalledVersionsListBox.SetItemChecked(index, true);
                }
            }
        }

        public VersionNumber GetSelectedVersion()
        {
            if (InstalledVersionsListBox.CheckedItems.Count > 0)
            {
                return (VersionNumber)InstalledVersionsListBox.CheckedItems[0];
            }

            return null;
        }

        /// <summary>
        /// Selecting an item checks it and unchecks all others, so the checklist acts as a single
        /// choice.
        /// </summary>
        private void InstalledVersionsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InstalledVersionsListBox.SelectedIndex > -1)
            {
                for (int i = 0; i < InstalledVersionsListBox.Items.Count; i++)
                {
                    InstalledVersionsListBox.SetItemChecked(i, InstalledVersionsListBox.SelectedIndex == i);
                }
            }

            RunBtn.Enabled = InstalledVersionsListBox.CheckedItems.Count > 0;
        }

        private void RunBtn_Click(object sender, EventArgs e)
        {
            // RunBtn's DialogResult is OK; resetting it to None keeps the dialog open while
            // nothing is checked.
            if (InstalledVersionsListBox.CheckedItems.Count <= 0)
            {
                this.DialogResult = DialogResult.None;
            }
        }
    }

    public class VersionNumber
    {
        /// <summary>
        /// Exactly one major, two minor and three build digits; 1.2.3 or 10.01.001 parse to
        /// 0.00.000.
        /// </summary>
        public const string PATTERN = @"^(\d{1})\.(\d{2})\.(\d{3})$";

        public readonly int Major;
        public readonly int Minor;
        public readonly int Build;

        public VersionNumber(string version)
        {
            Match match = Regex.Match(version, PATTERN);

            // Each field is filled by TryParse's out argument and reset to 0 when the match fails.
            if (!match.Success || !int.TryParse(match.Groups[1].Value, out Major))
            {
                Major = 0;
            }

            if (!match.Success || !int.TryParse(match.Groups[2].Value, out Minor))
            {
                Minor = 0;
            }

            if (!match.Success || !int.TryParse(match.Groups[3].Value, out Build))
            {
                Build = 0;
            }
        }

        public bool MajorChanges(VersionNumber second)
        {
            return second == null || Major != second.Major;
        }
        public bool MinorChanges(VersionNumber second)
        {
            return second == null || Minor != second.Minor;
        }
        public bool BuildChanges(VersionNumber second)
        {
            return second == null || Build != second.Build;
        }
        /// <summary>
        /// A null argument compares unequal here, while the Changes methods count null as a change.
        /// </summary>
        public bool Equals(VersionNumber second)
        {
            return second != null && Build == second.Build && Minor == second.Minor && Major == second.Major;
        }
        public override string ToString()
        {
            // Pads to the pattern's widths, e.g. 1, 3, 2 gives 1.03.002, so parsed strings print
            // back unchanged.
            return Major + "." + Minor.ToString("D2") + "." + Build.ToString("D3");
        }
    }
}
