/*
 * A custom attribute that tags its target with one Parameters value, which is passed to the
 * constructor and kept in Parameter.
 */
using System;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// No AttributeUsage is applied, so it may go on any target, but only once per target.
    /// </summary>
    public class ParameterNameAttribute : Attribute
    {

        public ParameterNameAttribute(Parameters parameter)
        {
            Parameter = parameter;
        }

        Parameters _parameter;
        public Parameters Parameter
        {
            get { return this._parameter; }
            set { this._parameter = value; }
        }

    }
}
