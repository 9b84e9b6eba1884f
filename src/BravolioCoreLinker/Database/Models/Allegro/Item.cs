/*
 * Models an Allegro offer and the accounting products it is made of, kept in item_product by
 * item_id. LoadRelations reads those products, GetProductWorth sums them, and Delete removes them
 * together with the offer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravolioCoreLinker.Database.Models.Allegro
{
    /// <summary>
    /// An Allegro offer; its Id is the offer's number.
    /// </summary>
    public class Item : Model
    {
        public long AccountId { get; set; }
        public string Title { get; set; } = "";
        public float Price { get; set; }
        public long Stock { get; set; }
        public DateTime StockAt { get; set; }
        public long StockSynch { get; set; }
        /// <summary>
        /// A field, so not a column. Item does not override Update, so saving an item does not
        /// write these products.
        /// </summary>
        public List<ItemProduct> Products = new List<ItemProduct>();

        public float GetPrice()
        {
            return Price;
        }

        /// <summary>
        /// The worth of the linked set: each product's quantity times its price.
        /// </summary>
        public float GetProductWorth()
        {
            // For example, 2 × 10.5 plus 1 × 4 gives 25; an empty list gives 0.
            return Products.Sum(p => p.Quantity * p.Price);
        }

        public override void LoadRelations()
        {
            Products = Table.Database.GetTable("item_product").FindAll<ItemProduct>("item_id = @p0", "id", Id);
        }

        public override void Delete()
        {
            Table.Database.Execute("DELETE FROM item_product WHERE item_id = @p0", Id);
            base.Delete();
        }
    }

    public class ItemProduct : Model
    {
        public long ItemId { get; set; }
        public string ProductCode { get; set; } = "";
        public string ProductName { get; set; } = "";
        public float Quantity { get; set; }
        public string Unit { get; set; } = "";
        public float Price { get; set; }
        public string VatRate { get; set; } = "";
    }
}
