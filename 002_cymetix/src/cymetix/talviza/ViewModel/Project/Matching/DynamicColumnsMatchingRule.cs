/*
 * Normalizes text typed into a matching-rule row into typed values during validation and reports
 * no errors. A fuzzy level string is parsed as a decimal and passed through
 * PercentAdapter.NormalizeInput, and an empty score string is parsed and clamped; unparsable text
 * in either becomes 0. A cross id string becomes an int, and if parsing fails both cross id and
 * cross type are cleared. Cells that are not strings are left unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using cymetix.talviza.ServiceClient.GridHelpers;

namespace cymetix.talviza.ViewModel.Project.Matching
{
    public class DynamicColumnsMatchingRule : DynamicDataRow, IValidatableObject
    {
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            {
                object obj = this["fuzzy level"];

                if (obj is string str)
                {
                    if (Decimal.TryParse(str, out var d))
                    {
                        this["fuzzy level"] = PercentAdapter.NormalizeInput(d);
                    }
                    else
                    {
                        this["fuzzy level"] = 0.0M;
                    }
                }
            }

            {
                object obj = this["empty score"];

                if (obj is string str)
                {
                    if (Decimal.TryParse(str, out var d))
                    {
                        // The score is clamped to 0..1, so 1.7 becomes 1.0 and -0.2 becomes 0.0.
                        if (d > 1.0M)
                            d = 1.0M;
                        else if (d < 0.0M)
                            d = 0.0M;
                        this["empty score"] = d;
                    }
                    else
                    {
                        this["empty score"] = 0.0M;
                    }
                }
            }

            {
                object crossId = this["cross id"];
                if (crossId is string str)
                {
                    if (Int32.TryParse(str, out var i))
                    {
                        this["cross id"] = i;
                    }
                    else
                    {
                        this["cross id"] = null;
                        this["cross type"] = null;
                    }
                }
            }
            return null;
        }
    }
}
