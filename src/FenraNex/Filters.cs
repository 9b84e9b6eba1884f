/*
 * Holds filter, sort, account and window-position settings as static fields that the whole process
 * shares. Save writes all of them as one JSON object whose keys equal the field names, and Load
 * reads such a string back, so Save output round-trips through Load. Load overwrites only the
 * fields whose key is present and keeps the current values for the rest.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenraNex
{
    class Filters
    {
        public static string FormPhrase = "";
        public static string FormOrderByColumn = "created_at";
        public static string FormOrderByType = "DESC";
        public static List<string> FormFilterPayment = new List<string>();
        /// <summary>
        /// These five status values are the default filter, used until Load finds a
        /// FormFilterStatus key.
        /// </summary>
        public static List<string> FormFilterStatus = new List<string> { "new", "packed", "incomplete", "exported", "invoicing" };
        public static List<string> FormFilterDocument = new List<string>();
        public static string Account = "Wszystkie";
        /// <summary>
        /// The four window fields start at -1 and keep that value until Load finds their keys.
        /// </summary>
        public static int WindowWidth = -1;
        public static int WindowHeight = -1;
        public static int WindowLeft = -1;
        public static int WindowTop = -1;
        public static FormWindowState WindowState = FormWindowState.Normal;

        public static void Load(string json)
        {
            // A null or empty string leaves every field unchanged.
            if (!string.IsNullOrEmpty(json))
            {
                // Json.NET builds an ExpandoObject here, so whole numbers arrive as long and
                // arrays as lists of object. The casts below turn them back into int,
                // FormWindowState and string.
                dynamic settings = JsonConvert.DeserializeObject<System.Dynamic.ExpandoObject>(json);

                FormPhrase = IsPropertyExist(settings, nameof(FormPhrase)) ? settings.FormPhrase : FormPhrase;
                FormOrderByColumn = IsPropertyExist(settings, nameof(FormOrderByColumn)) ? settings.FormOrderByColumn : FormOrderByColumn;
                FormOrderByType = IsPropertyExist(settings, nameof(FormOrderByType)) ? settings.FormOrderByType : FormOrderByType;
                Account = IsPropertyExist(settings, nameof(Account)) ? settings.Account : Account;
                WindowWidth = IsPropertyExist(settings, nameof(WindowWidth)) ? (int)settings.WindowWidth : WindowWidth;
                WindowHeight = IsPropertyExist(settings, nameof(WindowHeight)) ? (int)settings.WindowHeight : WindowHeight;
                WindowLeft = IsPropertyExist(settings, nameof(WindowLeft)) ? (int)settings.WindowLeft : WindowLeft;
                WindowTop = IsPropertyExist(settings, nameof(WindowTop)) ? (int)settings.WindowTop : WindowTop;
                WindowState = IsPropertyExist(settings, nameof(WindowState)) ? (FormWindowState)settings.WindowState : WindowState;

                if (IsPropertyExist(settings, nameof(FormFilterPayment)))
                {
                    // A present key replaces the whole list, so a saved empty array clears all
                    // payment filters. An absent key keeps the current entries.
                    FormFilterPayment.Clear();
                    foreach (var item in settings.FormFilterPayment)
                    {
                        FormFilterPayment.Add((string)item);
                    }
                }

                if (IsPropertyExist(settings, nameof(FormFilterStatus)))
                {
                    FormFilterStatus.Clear();
                    foreach (var item in settings.FormFilterStatus)
                    {
                        FormFilterStatus.Add((string)item);
                    }
                }

                if (IsPropertyExist(settings, nameof(FormFilterDocument)))
                {
                    FormFilterDocument.Clear();
                    foreach (var item in settings.FormFilterDocument)
                    {
                        FormFilterDocument.Add((string)item);
                    }
                }
            }
        }

        public static string Save()
        {
            // The anonymous members take the field names, which are the keys Load looks up through
            // nameof. Renaming a field changes its JSON key, and values saved under the old key
            // are then ignored.
            var filters = new
            {
                FormPhrase,
                FormOrderByColumn,
                FormOrderByType,
                Account,
                WindowWidth,
                WindowHeight,
                WindowLeft,
                WindowTop,
                WindowState,
                FormFilterPayment,
                FormFilterStatus,
                FormFilterDocument
            };

            return JsonConvert.SerializeObject(filters);
        }

        private static bool IsPropertyExist(dynamic settings, string name)
        {
            // Expando keys are matched case-sensitively through its dictionary view. Any other
            // object falls back to a public-property lookup by reflection.
            if (settings is System.Dynamic.ExpandoObject)
                return ((IDictionary<string, object>)settings).ContainsKey(name);

            return settings.GetType().GetProperty(name) != null;
        }
    }
}
