/*
 * Stores an Allegro order in the form table and its lines in form_item, linked by form_id.
 * LoadRelations fills Items from the database, and Update with relations rewrites every line.
 * Delete removes the lines before the order row, so an order and its lines are read, written and
 * removed together.
 */
using System;
using System.Collections.Generic;

namespace BravolioCoreLinker.Database.Models.Allegro
{
    /// <summary>
    /// An Allegro order (checkout form); Number is Allegro's id of it.
    /// </summary>
    public class AllegroOrder : Model
    {
        /// <summary>
        /// Status values, stored as text in Status; a new order starts as incomplete.
        /// </summary>
        public const string STATUS_INCOMPLETE = "incomplete";
        public const string STATUS_NEW = "new";
        public const string STATUS_PACKED = "packed";
        public const string STATUS_EXPORTED = "exported";
        public const string STATUS_INVOICING = "invoicing";
        public const string STATUS_FINISHED = "finished";
        public const string STATUS_CANCELED = "canceled";

        public string Number { get; set; } = "";
        public long AccountId { get; set; }
        public string AccountLogin { get; set; } = "";
        public string BuyerLogin { get; set; } = "";
        public string BuyerEmail { get; set; } = "";
        public string BuyerData { get; set; } = "";
        public string Status { get; set; } = STATUS_INCOMPLETE;
        public DateTime StatusAt { get; set; }
        public string ShipmentId { get; set; } = "";
        public string ShipmentName { get; set; } = "";
        public float ShipmentCost { get; set; }
        public string PaymentType { get; set; } = "";
        public string PaymentProvider { get; set; } = "";
        public string PaymentStatus { get; set; } = "";
        public float Amount { get; set; }
        public DateTime DateInit { get; set; }
        public DateTime DateRecv { get; set; }
        public DateTime DateCancel { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime ExportedAt { get; set; }
        public DateTime FinishedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
        /// <summary>
        /// Defaults to "receipt", the same text as Order.DOCUMENT_RECEIPT.
        /// </summary>
        public string Document { get; set; } = "receipt";
        public string ShipmentAddress { get; set; } = "";
        public string InvoiceData { get; set; } = "";
        public string GdAddress { get; set; } = "";
        public string MsgToSeller { get; set; } = "";
        public string Notice { get; set; } = "";
        public string Message { get; set; } = "";
        public string OrderCode { get; set; } = "";
        public string InvoiceNumber { get; set; } = "";
        public long Checked { get; set; }
        /// <summary>
        /// A plain field, not a property, so Table leaves it out of the form table's columns. Only
        /// LoadRelations fills it from the database.
        /// </summary>
        public List<FormItem> Items = new List<FormItem>();

        public override void LoadRelations()
        {
            // Lines are read in id order, which is the order in which Update inserted them.
            Items = Table.Database.GetTable("form_item").FindAll<FormItem>("form_id = @p0", "id", Id);
        }

        public override void Update(bool relations)
        {
            // The order row is saved first, so a new order has its Id before the lines take it as
            // FormId.
            base.Update(relations);
            if (relations)
            {
                // Lines are replaced, not matched: all old rows are deleted and each item is
                // inserted as a new row, so line ids change on every save with relations.
                Table.Database.Execute("DELETE FROM form_item WHERE form_id = @p0", Id);
                var table = Table.Database.GetTable("form_item");
                foreach (var item in Items)
                {
                    item.Table = table;
                    // Id 0 and Stored false make Save insert rather than update and leave id out
                    // of the columns, so SQLite assigns a fresh one.
                    item.Id = 0;
                    item.Stored = false;
                    item.FormId = Id;
                    // False, because a line has no relations of its own.
                    item.Update(false);
                }
            }
        }

        public override void Delete()
        {
            // Lines go first, so no form_item row is left pointing at a removed form_id.
            Table.Database.Execute("DELETE FROM form_item WHERE form_id = @p0", Id);
            base.Delete();
        }
    }

    public class FormItem : Model
    {
        public long FormId { get; set; }
        public long ItemId { get; set; }
        public string Title { get; set; } = "";
        public float Price { get; set; }
        public float Quantity { get; set; }
    }
}
