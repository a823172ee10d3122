/*
 * Groups a member's name, its type and a GenericGetter in one struct.
 */
using System;

namespace RalneVan.fastJSON
{
    internal struct Getters
    {
        public string Name;
        public RalneVan.fastJSON.Reflection.GenericGetter Getter;
        public Type propertyType;
    }
}
