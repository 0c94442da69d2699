/*
 * Turns the GeneratedBy text of an embedded software record into a two-digit expiry year, and
 * falls back to 50 when no usable number is found.
 */
using System;
using Selronex.Toolkit.Addins.Feuu.DataObjects;

namespace Selronex.Toolkit.Addins.Feuu.DataObjects.Extensions
{
    public static class DataObjectExtentions
    {
        public static Int32 ExpiryYear(this ExecutiveEmbeddedSoftware execSoftware)
        {
            Int32 expiryYear = 50;

            // A null record, empty or non-numeric text, and any value outside 1 to 98 all keep 50.
            // For example, "23" gives 23 and "99" gives 50.
            if (!string.IsNullOrEmpty(execSoftware?.GeneratedBy) &&
                int.TryParse(execSoftware.GeneratedBy, out var generatedByYear) &&
                (generatedByYear < 99) && (generatedByYear > 0))
            {
                expiryYear = generatedByYear;
            }

            return expiryYear;
        }
    }
}
