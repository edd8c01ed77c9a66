namespace Braneza.Zenrilin.User_Interface
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using Hephaestus.Data;
    using Thalia.Globalization;



    /// <summary>
    /// Class OutcomeTSFViewExtension
    /// </summary>
    public static class OutcomeTSFViewExtension
    {
        /// <summary>
        /// Gets the tab separated header.
        /// </summary>
        /// <param name="ov">The ov.</param>
        /// <returns>System.String.</returns>
        public static string GetTabSeparatedHeader(this OutcomeTSFView ov)
        {
            // Any exception, from reflection or from joining, yields string.Empty rather than a
            // partial header.
            try
            {
                var properties = typeof (OutcomeTSFView).GetProperties();
                // Only properties carrying TabSeparatedAttribute are kept, sorted by its Order.
                // OrderBy is stable, so properties with equal Order keep the order GetProperties
                // returned them in.
                List<System.Tuple<PropertyInfo, TabSeparatedAttribute>> orderedProperties = properties.Where(
                    prop => prop.GetCustomAttributes(typeof (TabSeparatedAttribute), false).Length > 0).Select(
                        prop =>
                        new System.Tuple<PropertyInfo, TabSeparatedAttribute>(prop,
                                                                       (TabSeparatedAttribute)
                                                                       prop.GetCustomAttributes(
                                                                           typeof (
                                                                               TabSeparatedAttribute), false)[0])).
                    OrderBy(
                        prop =>
                        prop.Item2.Order).ToList();

                var headers = new List<string>();

                foreach (var prop in orderedProperties)
                {
                    headers.Add(prop.Item2.Value.ToString());
                }

                // Aggregate throws on an empty list, so with no marked properties the catch
                // returns string.Empty. With one header, that header is returned unchanged.
                return headers.Aggregate((i, j) => i + "\t" + j);
            }
            catch (Exception)
            { return string.Empty; }
        }

        /// <summary>
        /// Gets the tab separated header culture specific.
        /// </summary>
        /// <param name="ov">The ov.</param>
        /// <returns>System.String.</returns>
        public static string GetTabSeparatedHeaderCultureSpecific(this OutcomeTSFView ov)
        {
            try
            {
                // The type is read with typeof, so the ov instance plays no part in building the
                // header.
                var properties = typeof (OutcomeTSFView).GetProperties();
                List<System.Tuple<PropertyInfo, TabSeparatedAttribute>> orderedProperties = properties.Where(
                    prop => prop.GetCustomAttributes(typeof (TabSeparatedAttribute), false).Length > 0).Select(
                        prop =>
                        new System.Tuple<PropertyInfo, TabSeparatedAttribute>(prop,
                                                                       (TabSeparatedAttribute)
                                                                       prop.GetCustomAttributes(
                                                                           typeof (
                                                                               TabSeparatedAttribute), false)[0])).
                    OrderBy(
                        prop =>
                        prop.Item2.Order).ToList();

                var headers = new List<string>();

                foreach (var prop in orderedProperties)
                {
                    // Each header key is passed through Translate for the current language,
                    // instead of the raw key used by GetTabSeparatedHeader.
                    headers.Add(prop.Item2.Value.Translate());
                }

                return headers.Aggregate((i, j) => i + "\t" + j);
            }
            catch (Exception)
            { return string.Empty; }
        }

        /// <summary>
        /// Gets the tab separated values.
        /// </summary>
        /// <param name="ov">The ov.</param>
        /// <returns>System.String.</returns>
        public static string GetTabSeparatedValues(this OutcomeTSFView ov)
        {
            try
            {
                var properties = typeof (OutcomeTSFView).GetProperties();
                // The same selection and ordering as in both header methods. The three must stay
                // identical so that values line up with their headers.
                List<System.Tuple<PropertyInfo, TabSeparatedAttribute>> orderedProperties = properties.Where(
                    prop => prop.GetCustomAttributes(typeof (TabSeparatedAttribute), false).Length > 0).Select(
                        prop =>
                        new System.Tuple<PropertyInfo, TabSeparatedAttribute>(prop,
                                                                       (TabSeparatedAttribute)
                                                                       prop.GetCustomAttributes(
                                                                           typeof (
                                                                               TabSeparatedAttribute), false)[0])).
                    OrderBy(
                        prop =>
                        prop.Item2.Order).ToList();

                var values = new List<string>();

                foreach (var prop in orderedProperties)
                {
                    // The branch follows the Type declared on the attribute, not the property's
                    // own type: text and number columns as they are, curves as Base64.
                    if(prop.Item2.Type == typeof (double) || prop.Item2.Type == typeof (string))
                        values.Add(prop.Item1.GetValue(ov, null).ToString());
                    else if (prop.Item2.Type == typeof(byte[]))
                        values.Add(Convert.ToBase64String((byte[])prop.Item1.GetValue(ov, null)));
                }

                // Aggregate throws on an empty list, so with no marked properties the catch
                // returns string.Empty. Entries are joined with tabs, one line per outcome
                // (Export.GetTabseparatedString), and no separator follows the last one.
                return values.Aggregate((i, j) => string.Concat(i, "\t", j));
            }
            catch (Exception)
            { return string.Empty; }
        }
    }
}
