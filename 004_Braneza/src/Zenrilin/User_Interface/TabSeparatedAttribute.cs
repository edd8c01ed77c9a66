/*
 * Defines an attribute that holds an integer order, a Strings value and a Type, all set by the
 * constructor and readable or replaceable afterwards through properties over private fields.
 */
using System;
using Braneza.Thalia.Globalization;

namespace Braneza.Zenrilin.User_Interface
{
    public class TabSeparatedAttribute : Attribute
    {
        private int order;

        private Strings value;

        private Type type;

        public TabSeparatedAttribute(int order, Strings value, Type type)
        {
            Order = order;
            Value = value;
            Type = type;
        }

        public int Order
        {
            get => order;
            set => order = value;
        }

        public Strings Value
        {
            get => value;
            // The setter's implicit parameter is named value like the field, so this.value is
            // needed to write the field.
            set => this.value = value;
        }

        public Type Type
        {
            get => type;
            set => type = value;
        }
    }
}
