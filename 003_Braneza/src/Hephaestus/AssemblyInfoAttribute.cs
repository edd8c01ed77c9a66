/*
 * Attribute taking one string argument that it discards, so it carries no readable data.
 */
namespace Hephaestus
{
    using System;
    
    internal class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
