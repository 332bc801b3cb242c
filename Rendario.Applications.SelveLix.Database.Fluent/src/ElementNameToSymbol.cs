/*
 * Replaces full element names stored in the ElementSymbol column of MineralComponent and
 * ElementalVariation with element symbols. A fixed table pairs each name with the element that
 * QSPeriodicTable returns for a number, and only that element's Symbol is used. One UPDATE per
 * name and table is then run, so rows already holding a symbol or an unlisted name are left as
 * they are.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Collections.Generic;
    using Welteren.Utils.Common.QSUtils;
    using FluentMigrator;

    [Migration(201507131225)]
    public class ElementNameToSymbol : MeltetraMigration
    {
        public override void Up()
        {
            // Keys must match stored values exactly: a row spelled "Aluminum" or "Sulphur" is not
            // changed. The collection initializer calls Add, so listing a name twice throws
            // ArgumentException when Up runs.
            Dictionary<string, QSElement> translation = new Dictionary<string, QSElement>
            {
                {"Aluminium", QSPeriodicTable.GetElement(13)},
                {"Magnesium", QSPeriodicTable.GetElement(12)},
                {"Sodium", QSPeriodicTable.GetElement(11)},
                {"Hydrogen", QSPeriodicTable.GetElement(1)},
                {"Oxygen", QSPeriodicTable.GetElement(8)},
                {"Titanium", QSPeriodicTable.GetElement(22)},
                {"Silicon", QSPeriodicTable.GetElement(14)},
                {"Carbon", QSPeriodicTable.GetElement(6)},
                {"Potassium", QSPeriodicTable.GetElement(19)},
                {"Calcium", QSPeriodicTable.GetElement(20)},
                {"Iron", QSPeriodicTable.GetElement(26)},
                {"Manganese", QSPeriodicTable.GetElement(25)},
                {"Uranium", QSPeriodicTable.GetElement(92)},
                {"Zirconium", QSPeriodicTable.GetElement(40)},
                {"Phosphorus", QSPeriodicTable.GetElement(15)},
                {"Nickel", QSPeriodicTable.GetElement(28)},
                {"Chlorine", QSPeriodicTable.GetElement(17)},
                {"Barium", QSPeriodicTable.GetElement(56)},
                {"Samarium", QSPeriodicTable.GetElement(62)},
                {"Ytterbium", QSPeriodicTable.GetElement(70)},
                {"Thorium", QSPeriodicTable.GetElement(90)},
                {"Gadolinium", QSPeriodicTable.GetElement(64)},
                {"Zinc", QSPeriodicTable.GetElement(30)},
                {"Dysprosium", QSPeriodicTable.GetElement(66)},
                {"Fluorine", QSPeriodicTable.GetElement(9)},
                {"Lanthanum", QSPeriodicTable.GetElement(57)},
                {"Sulfur", QSPeriodicTable.GetElement(16)},
                {"Hafnium", QSPeriodicTable.GetElement(72)},
                {"Vanadium", QSPeriodicTable.GetElement(23)},
                {"Strontium", QSPeriodicTable.GetElement(38)},
                {"Chromium", QSPeriodicTable.GetElement(24)},
                {"Tin", QSPeriodicTable.GetElement(50)},
                {"Cerium", QSPeriodicTable.GetElement(58)},
                {"Neodymium", QSPeriodicTable.GetElement(60)},
                {"Boron", QSPeriodicTable.GetElement(5)},
                {"Erbium", QSPeriodicTable.GetElement(68)},
                {"Praseodymium", QSPeriodicTable.GetElement(59)},
                {"Yttrium", QSPeriodicTable.GetElement(39)},
            };

            // The arguments fill the format slots as table {0}, column {1}, symbol {2} and name
            // {3}. For "Iron" on MineralComponent this gives UPDATE MineralComponent SET
            // ElementSymbol = '<Symbol of element 26>' WHERE ElementSymbol = 'Iron'. The values
            // are pasted inside single quotes, so they must not contain a quote.
            Func<string, string, string, string> updateString = (tableName, symbol, name) =>
                 string.Format(@"UPDATE {0}
                                SET {1} = '{2}'
                                WHERE {1} = '{3}'", tableName, "ElementSymbol", symbol, name);

            // Each name yields two statements, one per table. After a row is renamed it no longer
            // matches its name, so a row is changed at most once.
            foreach (var trans in translation)
            {
                Execute.Sql(updateString("MineralComponent", trans.Value.Symbol, trans.Key));
                Execute.Sql(updateString("ElementalVariation", trans.Value.Symbol, trans.Key));
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
