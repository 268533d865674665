/*
 * Maps source-row columns to target-row columns, keyed by source column name, and copies single
 * values from one row to another. AddMapping stores either a source/target pair, together with a
 * conversion looked up from VistaDB's DataTypeMap for their internal types, or a generator paired
 * with a target column. GetMapping returns the stored ColumnMapping or null.
 * ColumnMapping.CopyValue then writes one target value, either from the generator, as a direct
 * copy when the types match, or through the stored converter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
    [DefaultMember("Item")]
    internal class ColumnMappingCollection : BKABNKBECONICABJJFNGIPDDFOIMJMJPPBBO
    {
        internal ColumnMappingCollection()
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
        }

        internal ColumnMappingCollection.ColumnMapping
            GetMapping(Row.Column sourceColumn)
        {
            // Returns null when nothing was added under the source column's name; the cast relies
            // on entries being added through AddMapping, which stores ColumnMapping objects.
            return Contains(sourceColumn.Name)
                ? (ColumnMapping)base[sourceColumn.Name]
                : null;
        }

        internal void AddMapping(
            Row.Column sourceColumn,
            Row.Column targetColumn)
        {
            // The conversion is looked up once here, so CopyValue does not need to resolve it
            // again for each row.
            Add(sourceColumn.Name, new ColumnMapping(sourceColumn, targetColumn,
                VistaDB.Engine.Core.DataTypeMap.GetConversion(sourceColumn.InternalType, targetColumn.InternalType)));
        }

        internal void AddMapping(
            BLIEBKNKBCHOIFFIMFPEABHGPKIKLCJCMDJG generator,
            Row.Column targetColumn)
        {
            // The "New_" prefix keeps generated mappings apart from source-name keys: target "Id"
            // is stored as "New_Id". No converter is stored because the generator writes the
            // target row itself.
            Add("New_" + targetColumn.Name,
                new ColumnMapping(generator, targetColumn, null));
        }

        internal void RemoveMapping(Row.Column sourceColumn)
        {
            string key = sourceColumn.Name;
            // The check makes removing an unmapped column do nothing.
            if (this.Contains(key))
                this.Remove(key);
        }

        internal bool ContainsMapping(Row.Column sourceColumn)
        {
            return this.Contains(sourceColumn.Name);
        }

        protected virtual void Destroy()
        {
        }

        internal class ColumnMapping
        {
            private Row.Column sourceColumn;
            private Row.Column targetColumn;
            private BLIEBKNKBCHOIFFIMFPEABHGPKIKLCJCMDJG generator;
            private VistaDB.Engine.Core.DataTypeMap.ConversionMethod converter;

            internal ColumnMapping
                (Row.Column source,
                 Row.Column target,
                 VistaDB.Engine.Core.DataTypeMap.ConversionMethod convert)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                sourceColumn = source;
                targetColumn = target;
                converter = convert;
            }

            internal ColumnMapping
                (BLIEBKNKBCHOIFFIMFPEABHGPKIKLCJCMDJG valueGenerator,
                 Row.Column target,
                 VistaDB.Engine.Core.DataTypeMap.ConversionMethod convert)
            {
                LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
                generator = valueGenerator;
                targetColumn = target;
                converter = convert;
            }

            internal Row.Column GetSourceColumn()
            {
                return sourceColumn;
            }

            internal Row.Column GetTargetColumn()
            {
                return targetColumn;
            }

            internal void CopyValue
                (Row sourceRow, Row targetRow, CultureInfo culture)
            {
                // Generator mappings have no source column, so the generator fills targetRow and
                // the type checks below are skipped.
                if (generator != null && sourceColumn == null)
                {
                    generator.FHFLBGCOEJGPKCBMFIAJDJILDEBEEMLNOAKH(targetRow);
                    return;
                }

                // When both columns share an internal type, the value is assigned directly and the
                // converter is not used.
                if (sourceColumn.InternalType == targetColumn.InternalType)
                {
                    targetRow[targetColumn.RowIndex].Value =
                        sourceRow[sourceColumn.RowIndex].Value;
                    return;
                }

                // When the types differ and no conversion was found, the target value is left as
                // it was.
                if (converter == null)
                    return;

                // The converter receives the two column entries of the rows rather than their
                // values, and the culture is passed through to it.
                converter(
                    sourceRow[sourceColumn.RowIndex],
                    targetRow[targetColumn.RowIndex],
                    culture);
            }
        }
    }
}
