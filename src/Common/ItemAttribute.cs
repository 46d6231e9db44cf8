using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Names the stored item a class is kept as; a store reads Name by reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ItemAttribute : Attribute
    {
        public ItemAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
