using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Names the stored field a property is kept in; a store reads Name by reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FieldAttribute : Attribute
    {
        public FieldAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
