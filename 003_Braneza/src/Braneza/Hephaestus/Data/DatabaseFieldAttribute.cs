/*
 * A custom attribute that holds one name string, set by its constructor and changeable later
 * through the Name property.
 */
using System;

namespace Braneza.Hephaestus.Data
{
    public class DatabaseFieldAttribute : Attribute
    {

        public DatabaseFieldAttribute(string name)
        {
            Name = name;
        }

        private string _name;
        public string Name
        {
            get { return this._name; }
            set { _name = value; }
        }

    }
}
