namespace BravolioCoreLinker.Database
{
    public abstract class Model
    {
        public long Id { get; set; }
        public Table Table;
        /// <summary>
        /// True once the row exists in the table, so Update writes it in place.
        /// </summary>
        internal bool Stored;

        /// <summary>
        /// Writes the row; with relations set, the model's related rows are written too.
        /// </summary>
        public virtual void Update(bool relations)
        {
            Table.Save(this);
        }

        public virtual void Delete()
        {
            Table.Database.Execute("DELETE FROM " + Table.Name + " WHERE id = @p0", Id);
            Stored = false;
        }

        public virtual void LoadRelations()
        {
        }
    }
}
