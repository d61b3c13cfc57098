using System;

namespace ElteRio.DbClient
{
    /// <summary>
    /// Marks a property as a foreign key
    /// </summary>
    public class ForeignKeyAttribute : Attribute
    {
        /// <summary>
        /// Creates a new <see cref="ForeignKeyAttribute"/> instance. 
        /// </summary>
        public ForeignKeyAttribute()
        {

        }
    }
}
