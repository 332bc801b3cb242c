/*
 * Seeds the ElementColours table with one colour row per listed atomic number, attached to the
 * ElementPalette row named 'Default'. Up builds a table keyed by atomic number and element name
 * whose value is either a fixed RGB colour or null, fills each null with a colour generated from a
 * hue that steps on every entry, and emits one INSERT statement per entry. The colour is stored as
 * an '#AARRGGBB' text string built by HexConverter. Rows are only inserted when the 'Default'
 * palette already exists, and Down refuses to run, so the migration cannot be rolled back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.Database.Fluent.Migrations;
using Rendario.Applications.SelveLix.Utils;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// FluentMigrator orders migrations by this version number and records it once applied, so Up
    /// runs a single time per database unless that record is removed.
    /// </summary>
    [Migration(201509211526)]
    public class DefaultElementColours : MeltetraMigration
    {
        /// <summary>
        /// Builds the colour table, then walks it in order, resolving each colour and issuing one
        /// INSERT per entry; no row is read back or checked for an existing duplicate before
        /// inserting.
        /// </summary>
        public override void Up()
        {
            // Tuple keys compare by value, so adding the same atomic number and name twice throws
            // ArgumentException and aborts the migration. A null value means no fixed colour: the
            // loop below generates one from the running hue instead.
            var atomicNumbersNames = new Dictionary<Tuple<int, string>, Color?>();
            atomicNumbersNames.Add(new Tuple<int, string>(1, "Hydrogen"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(2, "Helium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(3, "Lithium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(4, "Beryllium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(5, "Boron"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(6, "Carbon"), Color.FromArgb(102, 0, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(7, "Nitrogen"), Color.FromArgb(102, 153, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(8, "Oxygen"), Color.FromArgb(51, 102, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(9, "Fluorine"), Color.FromArgb(51, 204, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(10, "Neon"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(17, "Chlorine"), Color.FromArgb(153, 255, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(18, "Argon"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(21, "Scandium"), Color.FromArgb(0, 153, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(23, "Vanadium"), Color.FromArgb(153, 153, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(24, "Chromium"), Color.FromArgb(255, 204, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(27, "Cobalt"), Color.FromArgb(204, 51, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(28, "Nickel"), Color.FromArgb(255, 255, 102));
            atomicNumbersNames.Add(new Tuple<int, string>(29, "Copper"), Color.FromArgb(204, 102, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(30, "Zinc"), Color.FromArgb(204, 0, 102));
            atomicNumbersNames.Add(new Tuple<int, string>(31, "Gallium"), Color.FromArgb(255, 0, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(32, "Germanium"), Color.FromArgb(102, 204, 102));
            atomicNumbersNames.Add(new Tuple<int, string>(33, "Arsenic"), Color.FromArgb(51, 255, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(34, "Selenium"), Color.FromArgb(153, 255, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(35, "Bromine"), Color.FromArgb(153, 153, 102));
            atomicNumbersNames.Add(new Tuple<int, string>(36, "Krypton"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(37, "Rubidium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(38, "Strontium"), Color.FromArgb(51, 0, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(39, "Yttrium"), Color.FromArgb(204, 204, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(41, "Niobium"), Color.FromArgb(255, 102, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(42, "Molybdenum"), Color.FromArgb(204, 0, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(43, "Technetium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(44, "Ruthenium"), Color.FromArgb(255, 102, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(45, "Rhodium"), Color.FromArgb(153, 0, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(46, "Palladium"), Color.FromArgb(0, 0, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(47, "Silver"), Color.FromArgb(204, 204, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(48, "Cadmium"), Color.FromArgb(51, 204, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(49, "Indium"), Color.FromArgb(204, 51, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(50, "Tin"), Color.FromArgb(204, 255, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(51, "Antimony"), Color.FromArgb(0, 255, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(52, "Tellurium"), Color.FromArgb(255, 51, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(53, "Iodine"), Color.FromArgb(153, 102, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(54, "Xenon"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(55, "Cesium"), Color.FromArgb(204, 255, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(56, "Barium"), Color.FromArgb(102, 255, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(57, "Lanthanum"), Color.FromArgb(255, 204, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(58, "Cerium"), Color.FromArgb(102, 204, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(59, "Praseodymium"), Color.FromArgb(102, 102, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(60, "Neodymium"), Color.FromArgb(102, 204, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(61, "Promethium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(62, "Samarium"), Color.FromArgb(204, 255, 102));
            atomicNumbersNames.Add(new Tuple<int, string>(63, "Europium"), Color.FromArgb(204, 51, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(64, "Gadolinium"), Color.FromArgb(51, 153, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(65, "Terbium"), Color.FromArgb(255, 255, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(66, "Dysprosium"), Color.FromArgb(204, 153, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(67, "Holmium"), Color.FromArgb(255, 153, 102));
            atomicNumbersNames.Add(new Tuple<int, string>(68, "Erbium"), Color.FromArgb(255, 51, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(69, "Thulium"), Color.FromArgb(255, 51, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(70, "Ytterbium"), Color.FromArgb(51, 255, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(71, "Lutetium"), Color.FromArgb(102, 102, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(72, "Hafnium"), Color.FromArgb(255, 153, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(73, "Tantalum"), Color.FromArgb(255, 153, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(74, "Tungsten"), Color.FromArgb(204, 0, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(75, "Rhenium"), Color.FromArgb(102, 255, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(76, "Osmium"), Color.FromArgb(102, 204, 153));
            atomicNumbersNames.Add(new Tuple<int, string>(77, "Iridium"), Color.FromArgb(204, 0, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(78, "Platinum"), Color.FromArgb(102, 51, 153));
            atomicNumbersNames.Add(new Tuple<int, string>(79, "Gold"), Color.FromArgb(204, 204, 0));
            atomicNumbersNames.Add(new Tuple<int, string>(80, "Mercury"), Color.FromArgb(153, 153, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(81, "Thallium"), Color.FromArgb(255, 153, 255));
            atomicNumbersNames.Add(new Tuple<int, string>(82, "Lead"), Color.FromArgb(51, 255, 102));
            atomicNumbersNames.Add(new Tuple<int, string>(83, "Bismuth"), Color.FromArgb(255, 204, 204));
            atomicNumbersNames.Add(new Tuple<int, string>(84, "Polonium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(85, "Astatine"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(86, "Radon"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(87, "Francium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(88, "Radium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(89, "Actinium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(90, "Thorium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(91, "Protactinium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(92, "Uranium"), Color.FromArgb(0, 255, 153));
            atomicNumbersNames.Add(new Tuple<int, string>(93, "Neptunium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(94, "Plutonium"), Color.FromArgb(255, 153, 51));
            atomicNumbersNames.Add(new Tuple<int, string>(95, "Americium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(96, "Curium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(97, "Berkelium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(98, "Californium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(99, "Einsteinium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(100, "Fermium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(101, "Mendelevium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(102, "Nobelium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(103, "Lawrencium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(104, "Rutherfordium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(105, "Dubnium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(106, "Seaborgium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(107, "Bohrium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(108, "Hassium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(109, "Meitnerium"), null);
            atomicNumbersNames.Add(new Tuple<int, string>(110, "Darmstadtium"), null);

            // Starting hue for the generated colours. The first entry gets hue 10, and the entry
            // at position i (counting from 0) gets (10 + 13 * i) % 360.
            int hue = 10;

            // The generated colours depend on the order in which entries are visited. Adding,
            // removing or reordering an entry shifts the hue of every null entry that follows it.
            foreach (var atomicNumber in atomicNumbersNames)
            {
                // Only null entries use the generated colour; a fixed colour such as Carbon's
                // (102, 0, 255) is kept as given. The hue is passed with the constant arguments
                // 0.8f, 0.5f and 255, so generated colours differ only by hue.
                var colour = atomicNumber.Value ?? ColorExtensions.ColorFromAhsb(hue, 0.8f, 0.5f, 255);
                // The hue advances on every entry, including those with a fixed colour, so fixed
                // entries still use up a step. For example, Hydrogen gets 10, Helium 23, Lithium
                // 36, and Neon, the tenth entry, gets 10 + 9 * 13 = 127. The modulo keeps the hue
                // below 360, so position 27 gives 361, which wraps to 1.
                hue = (hue + 13) % 360;

                // The scalar subquery looks up the palette id by name, and the outer WHERE EXISTS
                // makes the insert produce no row when no 'Default' palette exists, rather than a
                // row with a null palette id. Only the atomic number and the hex string are
                // formatted into the text. The colour is quoted as a string literal and the number
                // is not.
                string sql =
                    string.Format(
                        "INSERT INTO ElementColours (ElementPalette_Id, AtomicNumber, Colour) SELECT id, atomicnumber, colour FROM (SELECT (SELECT Id from ElementPalette where Name='Default') as id, {0} as atomicnumber, '{1}' as colour)  WHERE EXISTS (SELECT Id from ElementPalette where Name='Default')",
                        atomicNumber.Key.Item1,
                        HexConverter(colour));

                // Each entry becomes its own SQL expression, executed by the migration runner in
                // the same order as the loop.
                Execute.Sql(sql);
            }
        }

        /// <summary>
        /// Formats a colour as '#' followed by alpha, red, green and blue, each as two uppercase
        /// hex digits. For example, Carbon's colour has alpha 255 and becomes "#FF6600FF", and
        /// Color.FromArgb with three arguments always gives alpha FF.
        /// </summary>
        private static string HexConverter(Color c)
        {
            // The X2 format pads single-digit values with a leading zero, so the result is always
            // nine characters long; a red value of 0 is written as "00".
            return "#" + c.A.ToString("X2") + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }


        /// <summary>
        /// Rolling back past this migration stops with an exception instead of deleting the
        /// inserted rows.
        /// </summary>
        public override void Down()
        {
            // Nothing records which rows Up inserted, so any reversal has to be done by hand in
            // the database.
            throw new NotSupportedException();
        }
    }
}
