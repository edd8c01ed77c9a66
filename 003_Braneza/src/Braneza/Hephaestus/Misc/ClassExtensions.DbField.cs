using System;
using System.Linq.Expressions;
using System.Reflection;
using Braneza.Hephaestus.Data;

namespace Braneza.Hephaestus.Misc
{
    public static partial class ClassExtensions
    {
        #region Database Extensions
        /// <summary>
        /// The column name of a property, from its <see cref="DatabaseFieldAttribute"/>, such as
        /// "LogID" for <c>log.DbField(l => l.ID)</c>. The Convert that boxes a value-type property
        /// to object is unwrapped. A property without the attribute gives its own name.
        /// </summary>
        public static string DbField<T>(this T item, Expression<Func<T, object>> property)
        {
            Expression body = property.Body;
            while (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked)
                body = ((UnaryExpression)body).Operand;

            MemberInfo member = ((MemberExpression)body).Member;
            // The property of T itself, so that an override (such as Log.ID) gives its column.
            PropertyInfo declared = typeof(T).GetProperty(member.Name);
            if (declared != null)
                member = declared;

            DatabaseFieldAttribute attribute = (DatabaseFieldAttribute)Attribute.GetCustomAttribute(member, typeof(DatabaseFieldAttribute), true);
            return attribute != null ? attribute.Name : member.Name;
        }
        #endregion
    }
}
