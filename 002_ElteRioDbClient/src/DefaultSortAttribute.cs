using System;

namespace ElteRio.DbClient
{
    /// <summary>
    /// Marks a property as The default sort
    /// </summary>
    public class DefaultSortAttribute : Attribute
    {
        /// <summary>
        /// Creates a new <see cref="DefaultSortAttribute"/> instance. 
        /// </summary>
        public DefaultSortAttribute()
        {

        }
    }
}
