/*
 * Generates the HSC pressure sensor catalogue as every combination of package, port, option,
 * range, output type, transfer function and supply voltage. Eight local lists hold the codes, and
 * each entry's ParentValue names the package key it belongs to. A chain of inner joins pairs every
 * port with its package and then fans out over every other list of that package. The last query
 * turns each combination into a 15-character part number, a description, a unit text, an image
 * path and a temperature flag. Nothing runs until the PartMaster collection is built from the
 * deferred queries, and only that static collection outlives the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using ABP.Model;

namespace ABP.ViewModel
{
    public partial class SensorSelectionData
    {
        #region HSC Types
        /// <summary>
        /// Builds every HSC part number as the full cross product of the per-package lists below
        /// and stores the result in PressurePartNumberListHSC. The only restriction on choices is
        /// the package: each entry names in ParentValue the package key it belongs to, and any
        /// entry of a package combines with any entry of that package in every other list. Each
        /// call rebuilds all lists and the whole catalogue from scratch, and nothing is kept
        /// between calls.
        /// </summary>
        public static void GetHSCPressurePartNumberList()
        {
            // Package entries carry the series "HSC" in ParentValue and a one-letter package code
            // in KeyValue. Every other list refers to that KeyValue through its own ParentValue.
            // The ParentValue becomes the first three characters of each part number and also
            // PartMaster.ParentValue. A new package added here yields parts only once ports,
            // options, ranges, output types, transfer functions and voltages also have entries
            // whose ParentValue is that letter.
            List<ComboMaster> PackageList = new List<ComboMaster>();
            // Join builds its lookup from this list by KeyValue. A second entry with KeyValue "D"
            // would therefore pair every D port twice and double all D parts. Keys are compared
            // with the default ordinal, case-sensitive string equality, so "d" would match
            // nothing. "D" also starts the image file name, as in DNN.jpg.
            PackageList.Add(new ComboMaster { ParentValue = "HSC", KeyValue = "D", TextValue = "DIP Package" });
            // M is the fourth character of its part numbers, as in HSCMNNN001BAAA3, and the first
            // letter of its image names, as in MNN.jpg. M's entries in the lists below copy D's
            // keys in the same order, so its 241,664 part numbers match D's one for one apart from
            // that letter.
            PackageList.Add(new ComboMaster { ParentValue = "HSC", KeyValue = "M", TextValue = "SMT Package" });
            // S is the widest package. With 17 ports it supplies 513,536 of the 996,864 parts,
            // which is more than D and M together (483,328).
            PackageList.Add(new ComboMaster { ParentValue = "HSC", KeyValue = "S", TextValue = "SIP Package" });

            // Port keys are always two characters. D and M share the same eight ports. S has
            // seventeen, and AA, FF, FN, GN, NB, HH, HN, MN and SN appear only under S. Each port
            // is combined only with the package named in its ParentValue. Only a port's KeyValue
            // is used further on, in the part number and the image file name; its TextValue is not
            // copied into DisplayText.
            List<ComboMaster> PressurePortList = new List<ComboMaster>();
            // NN comes first among D's ports, and the join keeps port order, so the earliest part
            // numbers all start HSCDNN. Its image is /Images/PartImages/HSC/DNN.jpg, one picture
            // shared by all 30,208 D parts with this port.
            PressurePortList.Add(new ComboMaster { ParentValue = "D", KeyValue = "NN", TextValue = "NN Presure Port" });
            // Each package-and-port pair yields one image file name, so the three packages produce
            // 33 distinct paths: 8 for D, 8 for M and 17 for S. This entry produces
            // /Images/PartImages/HSC/DAN.jpg. The path is only built as a string here and is not
            // checked.
            PressurePortList.Add(new ComboMaster { ParentValue = "D", KeyValue = "AN", TextValue = "AN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "D", KeyValue = "LN", TextValue = "LN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "D", KeyValue = "JN", TextValue = "JN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "D", KeyValue = "JJ", TextValue = "JJ Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "D", KeyValue = "RN", TextValue = "RN Presure Port" });
            // Each D port accounts for 4 options × 118 ranges × 8 outputs × 4 transfer functions ×
            // 2 voltages = 30,208 parts. This one entry therefore yields 30,208 part numbers
            // starting HSCDRR.
            PressurePortList.Add(new ComboMaster { ParentValue = "D", KeyValue = "RR", TextValue = "RR Presure Port" });
            // DR is D's last port, so after the DR rows the sequence moves on to M's ports. A port
            // appended after this line lands at the end of the D block.
            PressurePortList.Add(new ComboMaster { ParentValue = "D", KeyValue = "DR", TextValue = "DR Presure Port" });

            // M's ports are the D keys in the same order, and each is paired only with the M
            // package because its ParentValue is "M". Removing an M entry removes 30,208 M parts
            // and leaves D untouched.
            PressurePortList.Add(new ComboMaster { ParentValue = "M", KeyValue = "NN", TextValue = "NN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "M", KeyValue = "AN", TextValue = "AN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "M", KeyValue = "LN", TextValue = "LN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "M", KeyValue = "JN", TextValue = "JN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "M", KeyValue = "JJ", TextValue = "JJ Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "M", KeyValue = "RN", TextValue = "RN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "M", KeyValue = "RR", TextValue = "RR Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "M", KeyValue = "DR", TextValue = "DR Presure Port" });

            // S orders its ports differently from D and M. AA is second, FF, FN, GN and NB sit
            // between LN and RN, and JN and JJ follow DR. S parts come out in that order.
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "NN", TextValue = "NN Presure Port" });
            // AA has no D or M entry, so no part number starting HSCDAA or HSCMAA is ever
            // generated, and a search for one finds nothing.
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "AA", TextValue = "AA Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "AN", TextValue = "AN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "LN", TextValue = "LN Presure Port" });
            // Each S port yields the same 30,208 parts as a D or M port, because S has the same
            // number of options, ranges, outputs, transfer functions and voltages.
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "FF", TextValue = "FF Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "FN", TextValue = "FN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "GN", TextValue = "GN Presure Port" });
            // NB exists only under S, and its image path is /Images/PartImages/HSC/SNB.jpg.
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "NB", TextValue = "NB Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "RN", TextValue = "RN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "RR", TextValue = "RR Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "DR", TextValue = "DR Presure Port" });
            // JN and JJ come after DR here, whereas D and M list them before RN. The same port key
            // therefore sits at a different rank within each package's block.
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "JN", TextValue = "JN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "JJ", TextValue = "JJ Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "HH", TextValue = "HH Presure Port" });
            // HN, MN and SN are S-only ports placed after HH, so their parts come last in the S
            // block.
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "HN", TextValue = "HN Presure Port" });
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "MN", TextValue = "MN Presure Port" });
            // SN is the last port of the outermost list. The final row the joins yield is
            // HSCSSNV150PG7F5: package S, port SN, option V, range 150PG, output 7, transfer
            // function F and voltage 5.
            PressurePortList.Add(new ComboMaster { ParentValue = "S", KeyValue = "SN", TextValue = "SN Presure Port" });

            // The same four option letters are listed once for each package because matching is by
            // ParentValue. A package left out here produces no parts at all. The option letter
            // follows the port in the part number. Its text does not reach DisplayText, so parts
            // that differ only in option show identical descriptions.
            List<ComboMaster> OptionList = new List<ComboMaster>();
            // The option letter is copied to index 6 of the part number, right after the port at
            // indexes 4 and 5. In HSCDNNN001BAAA3 it is the third N, at index 6.
            OptionList.Add(new ComboMaster { ParentValue = "D", KeyValue = "N", TextValue = "Dry gases only,no diagnostics" });
            // Option key "D" is the same letter as the D package, but it never takes part in the
            // package join. Reading HSCDNND001BAAA3 by position gives package D at index 3 and
            // option D at index 6.
            OptionList.Add(new ComboMaster { ParentValue = "D", KeyValue = "D", TextValue = "Dry gases only,diagnostics no" });
            // Option T changes neither IsTemperature nor ImagePath. PartNumber is the only field
            // in which an N part and a T part with otherwise equal keys differ.
            OptionList.Add(new ComboMaster { ParentValue = "D", KeyValue = "T", TextValue = "Silicone gel coating,no diagnostics" });
            // Within each port, the options run N, D, T, V in list order. Each option spans 118 ×
            // 8 × 4 × 2 = 7,552 consecutive rows before the next begins.
            OptionList.Add(new ComboMaster { ParentValue = "D", KeyValue = "V", TextValue = "Silicone gel coating,diagnostics no" });

            // M's options repeat D's four keys in the same order. Each package's options are
            // reached only through their own ParentValue, so editing the D set leaves M unchanged.
            OptionList.Add(new ComboMaster { ParentValue = "M", KeyValue = "N", TextValue = "Dry gases only,no diagnostics" });
            OptionList.Add(new ComboMaster { ParentValue = "M", KeyValue = "D", TextValue = "Dry gases only,diagnostics no" });
            OptionList.Add(new ComboMaster { ParentValue = "M", KeyValue = "T", TextValue = "Silicone gel coating,no diagnostics" });
            OptionList.Add(new ComboMaster { ParentValue = "M", KeyValue = "V", TextValue = "Silicone gel coating,diagnostics no" });

            // Removing one letter from S alone would cut 17 × 7,552 = 128,384 S parts, one
            // option's share for every S port.
            OptionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "N", TextValue = "Dry gases only,no diagnostics" });
            OptionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "D", TextValue = "Dry gases only,diagnostics no" });
            OptionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "T", TextValue = "Silicone gel coating,no diagnostics" });
            OptionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "V", TextValue = "Silicone gel coating,diagnostics no" });

            // Each package gets the same 118 ranges. A range key is always five characters. The
            // first three give the magnitude, either zero-padded ("004" for 4, "010" for 10) or
            // written with a decimal point ("1.6", "0.5"), and two letters follow. Keeping five
            // characters holds every later field of the part number at its offset. Keys ending in
            // D all pair with a ± text here. Several keys share one text, for example "001BA" and
            // "001BG" both read "0 bar to 1 bar", and "100KA" and "100KG" both read "0 kPa to 100
            // kPa". So only the part number, not DisplayText, tells such parts apart. This list is
            // an ObservableCollection, but here it is only enumerated by the join, like the plain
            // lists.
            ObservableCollection<ComboMaster> PressureRangeList = new ObservableCollection<ComboMaster>();
            // Range keys fill indexes 7 to 11 of the part number. In HSCDNNN001BAAA3, 001BA runs
            // from the 0 at index 7 to the A at index 11. The whole TextValue becomes both the
            // first clause of DisplayText and PressureUnits, so PressureUnits holds a full range
            // such as "0 bar to 1 bar", not a bare unit.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001BA", TextValue = "0 bar to 1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "1.6BA", TextValue = "0 bar to 1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "2.5BA", TextValue = "0 bar to 2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004BA", TextValue = "0 bar to 4 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "006BA", TextValue = "0 bar to 6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "010BA", TextValue = "0 bar to 10 bar" });
            // A key with a decimal point keeps the point as one of its five characters, so the
            // part number contains it: HSCDNNN1.6MDAA3.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "1.6MD", TextValue = "±1.6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "2.5MD", TextValue = "±2.5 mbar" });
            // 004MD shows the zero padding: magnitude 4 is written 004, which keeps the unit
            // letter at index 10 and the closing D at index 11.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004MD", TextValue = "±4 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "006MD", TextValue = "±6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "010MD", TextValue = "±10 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "016MD", TextValue = "±16 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "025MD", TextValue = "±25 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "040MD", TextValue = "±40 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "060MD", TextValue = "±60 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "100MD", TextValue = "±100 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "160MD", TextValue = "±160 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "250MD", TextValue = "±250 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "400MD", TextValue = "±400 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "600MD", TextValue = "±600 mbar" });
            // BD keys give ±bar ranges. The ± in TextValue passes unchanged into DisplayText and
            // PressureUnits, so both fields hold a non-ASCII character for every differential
            // range.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001BD", TextValue = "±1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "1.6BD", TextValue = "±1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "2.5BD", TextValue = "±2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004BD", TextValue = "±4 bar" });
            // The mbar gauge keys start at 2.5MG, while the mbar differential keys above start at
            // 1.6MD, so no package has a 1.6MG part.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "2.5MG", TextValue = "0 mbar to 2.5 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004MG", TextValue = "0 mbar to 4 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "006MG", TextValue = "0 mbar to 6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "010MG", TextValue = "0 mbar to 10 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "016MG", TextValue = "0 mbar to 16 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "025MG", TextValue = "0 mbar to 25 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "040MG", TextValue = "0 mbar to 40 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "060MG", TextValue = "0 mbar to 60 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "100MG", TextValue = "0 mbar to 100 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "160MG", TextValue = "0 mbar to 160 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "250MG", TextValue = "0 mbar to 250 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "400MG", TextValue = "0 bar to 400 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "600MG", TextValue = "0 bar to 600 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001BG", TextValue = "0 bar to 1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004BG", TextValue = "0 bar to 4 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "006BG", TextValue = "0 bar to 6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "010BG", TextValue = "0 bar to 10 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "100KA", TextValue = "0 kPa to 100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "160KA", TextValue = "0 kPa to 160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "250KA", TextValue = "0 kPa to 250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "400KA", TextValue = "0 kPa to 400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "600KA", TextValue = "0 kPa to 600 kPa" });
            // 001GA and 001GG both read "0 kPa to 1 MPa". Two parts that differ only in this key
            // get identical DisplayText and PressureUnits, and only the letter at index 11 tells
            // them apart.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001GA", TextValue = "0 kPa to 1 MPa" });
            // Pa ranges use L as the unit letter. The LD keys start at ±160 Pa, while the LG keys
            // further down start at 250 Pa.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "160LD", TextValue = "±160 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "250LD", TextValue = "±250 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "400LD", TextValue = "±400 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "600LD", TextValue = "±600 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001KD", TextValue = "±1 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "1.6KD", TextValue = "±1.6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "2.5KD", TextValue = "±2.5 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004KD", TextValue = "±4 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "006KD", TextValue = "±6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "010KD", TextValue = "±10 kPa" });
            // Entries such as 016MD (±16 mbar) and 1.6KD (±1.6 kPa) name equal pressures in
            // different units. They are still separate keys and produce separate parts.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "016KD", TextValue = "±16 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "025KD", TextValue = "±25 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "040KD", TextValue = "±40 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "060KD", TextValue = "±60 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "100KD", TextValue = "±100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "160KD", TextValue = "±160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "250KD", TextValue = "±250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "400KD", TextValue = "±400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "250LG", TextValue = "0 Pa to 250 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "400LG", TextValue = "0 Pa to 400 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "600LG", TextValue = "0 Pa to 600 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001KG", TextValue = "0 kPa to 1 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "1.6KG", TextValue = "0 kPa to 1.6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "2.5KG", TextValue = "0 kPa to 2.5 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004KG", TextValue = "0 kPa to 4 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "006KG", TextValue = "0 kPa to 6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "010KG", TextValue = "0 kPa to 10 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "016KG", TextValue = "0 kPa to 16 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "025KG", TextValue = "0 kPa to 25 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "040KG", TextValue = "0 kPa to 40 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "060KG", TextValue = "0 kPa to 60 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "100KG", TextValue = "0 kPa to 100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "160KG", TextValue = "0 kPa to 160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "250KG", TextValue = "0 kPa to 250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "400KG", TextValue = "0 kPa to 400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "600KG", TextValue = "0 kPa to 600 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001GG", TextValue = "0 kPa to 1 MPa" });
            // The psi keys ending in PA stop at 150 psi. The same magnitudes appear again as PG
            // keys with identical texts; for example, 015PA and 015PG both read "0 psi to 15 psi".
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "015PA", TextValue = "0 psi to 15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "030PA", TextValue = "0 psi to 30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "060PA", TextValue = "0 psi to 60 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "100PA", TextValue = "0 psi to 100 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "150PA", TextValue = "0 psi to 150 psi" });
            // 0.5ND is the smallest magnitude in the list, and like 1.6MD it writes its decimal
            // point into the part number: HSCDNNN0.5NDAA3.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "0.5ND", TextValue = "±0.5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001ND", TextValue = "±1 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "002ND", TextValue = "±2 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004ND", TextValue = "±4 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "005ND", TextValue = "±5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "010ND", TextValue = "±10 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "020ND", TextValue = "±20 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "030ND", TextValue = "±30 inH2O" });
            // PD keys cover ±1 to ±60 psi. As with every range, nothing but PartNumber,
            // DisplayText and PressureUnits depends on this key, and IsTemperature ignores it.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001PD", TextValue = "±1 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "005PD", TextValue = "±5 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "015PD", TextValue = "±15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "030PD", TextValue = "±30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "060PD", TextValue = "±60 psi" });
            // The inH2O gauge keys end in NG and start at 001, so the 0.5ND range has no gauge
            // counterpart.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001NG", TextValue = "0 inH2O to 1 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "002NG", TextValue = "0 inH2O to 2 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "004NG", TextValue = "0 inH2O to 4 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "005NG", TextValue = "0 inH2O to 5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "010NG", TextValue = "0 inH2O to 10 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "020NG", TextValue = "0 inH2O to 20 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "030NG", TextValue = "0 inH2O to 30 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "001PG", TextValue = "0 psi to 1 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "005PG", TextValue = "0 psi to 5 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "015PG", TextValue = "0 psi to 15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "030PG", TextValue = "0 psi to 30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "060PG", TextValue = "0 psi to 60 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "100PG", TextValue = "0 psi to 100 psi" });
            // 150PG ends the D block of 118 ranges. A range appended here exists only for D unless
            // the same key is also added to the M and S blocks.
            PressureRangeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "150PG", TextValue = "0 psi to 150 psi" });

            // M's ranges begin here and repeat D's 118 keys and texts in the same order. The join
            // matches ranges on the package key, so only M rows reach this block.
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001BA", TextValue = "0 bar to 1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "1.6BA", TextValue = "0 bar to 1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "2.5BA", TextValue = "0 bar to 2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004BA", TextValue = "0 bar to 4 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "006BA", TextValue = "0 bar to 6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "010BA", TextValue = "0 bar to 10 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "1.6MD", TextValue = "±1.6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "2.5MD", TextValue = "±2.5 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004MD", TextValue = "±4 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "006MD", TextValue = "±6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "010MD", TextValue = "±10 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "016MD", TextValue = "±16 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "025MD", TextValue = "±25 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "040MD", TextValue = "±40 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "060MD", TextValue = "±60 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "100MD", TextValue = "±100 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "160MD", TextValue = "±160 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "250MD", TextValue = "±250 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "400MD", TextValue = "±400 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "600MD", TextValue = "±600 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001BD", TextValue = "±1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "1.6BD", TextValue = "±1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "2.5BD", TextValue = "±2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004BD", TextValue = "±4 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "2.5MG", TextValue = "0 mbar to 2.5 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004MG", TextValue = "0 mbar to 4 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "006MG", TextValue = "0 mbar to 6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "010MG", TextValue = "0 mbar to 10 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "016MG", TextValue = "0 mbar to 16 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "025MG", TextValue = "0 mbar to 25 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "040MG", TextValue = "0 mbar to 40 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "060MG", TextValue = "0 mbar to 60 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "100MG", TextValue = "0 mbar to 100 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "160MG", TextValue = "0 mbar to 160 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "250MG", TextValue = "0 mbar to 250 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "400MG", TextValue = "0 bar to 400 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "600MG", TextValue = "0 bar to 600 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001BG", TextValue = "0 bar to 1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004BG", TextValue = "0 bar to 4 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "006BG", TextValue = "0 bar to 6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "010BG", TextValue = "0 bar to 10 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "100KA", TextValue = "0 kPa to 100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "160KA", TextValue = "0 kPa to 160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "250KA", TextValue = "0 kPa to 250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "400KA", TextValue = "0 kPa to 400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "600KA", TextValue = "0 kPa to 600 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001GA", TextValue = "0 kPa to 1 MPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "160LD", TextValue = "±160 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "250LD", TextValue = "±250 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "400LD", TextValue = "±400 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "600LD", TextValue = "±600 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001KD", TextValue = "±1 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "1.6KD", TextValue = "±1.6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "2.5KD", TextValue = "±2.5 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004KD", TextValue = "±4 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "006KD", TextValue = "±6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "010KD", TextValue = "±10 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "016KD", TextValue = "±16 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "025KD", TextValue = "±25 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "040KD", TextValue = "±40 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "060KD", TextValue = "±60 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "100KD", TextValue = "±100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "160KD", TextValue = "±160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "250KD", TextValue = "±250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "400KD", TextValue = "±400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "250LG", TextValue = "0 Pa to 250 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "400LG", TextValue = "0 Pa to 400 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "600LG", TextValue = "0 Pa to 600 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001KG", TextValue = "0 kPa to 1 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "1.6KG", TextValue = "0 kPa to 1.6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "2.5KG", TextValue = "0 kPa to 2.5 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004KG", TextValue = "0 kPa to 4 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "006KG", TextValue = "0 kPa to 6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "010KG", TextValue = "0 kPa to 10 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "016KG", TextValue = "0 kPa to 16 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "025KG", TextValue = "0 kPa to 25 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "040KG", TextValue = "0 kPa to 40 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "060KG", TextValue = "0 kPa to 60 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "100KG", TextValue = "0 kPa to 100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "160KG", TextValue = "0 kPa to 160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "250KG", TextValue = "0 kPa to 250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "400KG", TextValue = "0 kPa to 400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "600KG", TextValue = "0 kPa to 600 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001GG", TextValue = "0 kPa to 1 MPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "015PA", TextValue = "0 psi to 15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "030PA", TextValue = "0 psi to 30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "060PA", TextValue = "0 psi to 60 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "100PA", TextValue = "0 psi to 100 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "150PA", TextValue = "0 psi to 150 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "0.5ND", TextValue = "±0.5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001ND", TextValue = "±1 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "002ND", TextValue = "±2 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004ND", TextValue = "±4 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "005ND", TextValue = "±5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "010ND", TextValue = "±10 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "020ND", TextValue = "±20 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "030ND", TextValue = "±30 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001PD", TextValue = "±1 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "005PD", TextValue = "±5 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "015PD", TextValue = "±15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "030PD", TextValue = "±30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "060PD", TextValue = "±60 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001NG", TextValue = "0 inH2O to 1 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "002NG", TextValue = "0 inH2O to 2 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "004NG", TextValue = "0 inH2O to 4 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "005NG", TextValue = "0 inH2O to 5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "010NG", TextValue = "0 inH2O to 10 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "020NG", TextValue = "0 inH2O to 20 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "030NG", TextValue = "0 inH2O to 30 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "001PG", TextValue = "0 psi to 1 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "005PG", TextValue = "0 psi to 5 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "015PG", TextValue = "0 psi to 15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "030PG", TextValue = "0 psi to 30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "060PG", TextValue = "0 psi to 60 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "100PG", TextValue = "0 psi to 100 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "150PG", TextValue = "0 psi to 150 psi" });

            // S's 118 ranges start here, again identical to D's. Every S port, including S-only
            // ones such as AA, is crossed with all of them.
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001BA", TextValue = "0 bar to 1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "1.6BA", TextValue = "0 bar to 1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2.5BA", TextValue = "0 bar to 2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004BA", TextValue = "0 bar to 4 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "006BA", TextValue = "0 bar to 6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "010BA", TextValue = "0 bar to 10 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "1.6MD", TextValue = "±1.6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2.5MD", TextValue = "±2.5 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004MD", TextValue = "±4 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "006MD", TextValue = "±6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "010MD", TextValue = "±10 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "016MD", TextValue = "±16 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "025MD", TextValue = "±25 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "040MD", TextValue = "±40 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "060MD", TextValue = "±60 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "100MD", TextValue = "±100 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "160MD", TextValue = "±160 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "250MD", TextValue = "±250 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "400MD", TextValue = "±400 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "600MD", TextValue = "±600 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001BD", TextValue = "±1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "1.6BD", TextValue = "±1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2.5BD", TextValue = "±2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004BD", TextValue = "±4 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2.5MG", TextValue = "0 mbar to 2.5 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004MG", TextValue = "0 mbar to 4 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "006MG", TextValue = "0 mbar to 6 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "010MG", TextValue = "0 mbar to 10 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "016MG", TextValue = "0 mbar to 16 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "025MG", TextValue = "0 mbar to 25 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "040MG", TextValue = "0 mbar to 40 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "060MG", TextValue = "0 mbar to 60 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "100MG", TextValue = "0 mbar to 100 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "160MG", TextValue = "0 mbar to 160 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "250MG", TextValue = "0 mbar to 250 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "400MG", TextValue = "0 bar to 400 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "600MG", TextValue = "0 bar to 600 mbar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001BG", TextValue = "0 bar to 1 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "1.6BG", TextValue = "0 bar to 1.6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2.5BG", TextValue = "0 bar to 2.5 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004BG", TextValue = "0 bar to 4 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "006BG", TextValue = "0 bar to 6 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "010BG", TextValue = "0 bar to 10 bar" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "100KA", TextValue = "0 kPa to 100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "160KA", TextValue = "0 kPa to 160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "250KA", TextValue = "0 kPa to 250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "400KA", TextValue = "0 kPa to 400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "600KA", TextValue = "0 kPa to 600 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001GA", TextValue = "0 kPa to 1 MPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "160LD", TextValue = "±160 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "250LD", TextValue = "±250 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "400LD", TextValue = "±400 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "600LD", TextValue = "±600 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001KD", TextValue = "±1 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "1.6KD", TextValue = "±1.6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2.5KD", TextValue = "±2.5 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004KD", TextValue = "±4 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "006KD", TextValue = "±6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "010KD", TextValue = "±10 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "016KD", TextValue = "±16 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "025KD", TextValue = "±25 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "040KD", TextValue = "±40 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "060KD", TextValue = "±60 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "100KD", TextValue = "±100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "160KD", TextValue = "±160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "250KD", TextValue = "±250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "400KD", TextValue = "±400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "250LG", TextValue = "0 Pa to 250 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "400LG", TextValue = "0 Pa to 400 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "600LG", TextValue = "0 Pa to 600 Pa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001KG", TextValue = "0 kPa to 1 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "1.6KG", TextValue = "0 kPa to 1.6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2.5KG", TextValue = "0 kPa to 2.5 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004KG", TextValue = "0 kPa to 4 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "006KG", TextValue = "0 kPa to 6 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "010KG", TextValue = "0 kPa to 10 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "016KG", TextValue = "0 kPa to 16 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "025KG", TextValue = "0 kPa to 25 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "040KG", TextValue = "0 kPa to 40 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "060KG", TextValue = "0 kPa to 60 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "100KG", TextValue = "0 kPa to 100 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "160KG", TextValue = "0 kPa to 160 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "250KG", TextValue = "0 kPa to 250 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "400KG", TextValue = "0 kPa to 400 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "600KG", TextValue = "0 kPa to 600 kPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001GG", TextValue = "0 kPa to 1 MPa" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "015PA", TextValue = "0 psi to 15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "030PA", TextValue = "0 psi to 30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "060PA", TextValue = "0 psi to 60 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "100PA", TextValue = "0 psi to 100 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "150PA", TextValue = "0 psi to 150 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "0.5ND", TextValue = "±0.5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001ND", TextValue = "±1 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "002ND", TextValue = "±2 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004ND", TextValue = "±4 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "005ND", TextValue = "±5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "010ND", TextValue = "±10 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "020ND", TextValue = "±20 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "030ND", TextValue = "±30 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001PD", TextValue = "±1 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "005PD", TextValue = "±5 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "015PD", TextValue = "±15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "030PD", TextValue = "±30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "060PD", TextValue = "±60 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001NG", TextValue = "0 inH2O to 1 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "002NG", TextValue = "0 inH2O to 2 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "004NG", TextValue = "0 inH2O to 4 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "005NG", TextValue = "0 inH2O to 5 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "010NG", TextValue = "0 inH2O to 10 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "020NG", TextValue = "0 inH2O to 20 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "030NG", TextValue = "0 inH2O to 30 inH2O" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "001PG", TextValue = "0 psi to 1 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "005PG", TextValue = "0 psi to 5 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "015PG", TextValue = "0 psi to 15 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "030PG", TextValue = "0 psi to 30 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "060PG", TextValue = "0 psi to 60 psi" });
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "100PG", TextValue = "0 psi to 100 psi" });
            // This is the last S range and the last range in the list. Because each range spans 8
            // outputs × 4 transfer functions × 2 voltages = 64 rows, 150PG fills the final 64 rows
            // of every S port-and-option run.
            PressureRangeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "150PG", TextValue = "0 psi to 150 psi" });

            // Each package has eight output codes: "A", "S" and the digits 2 to 7. Only the single
            // character goes into the part number; the I²C address appears only in the text. These
            // keys must stay one character and be unique within a package. Each one, combined with
            // every other choice of the package, makes 14,768 part numbers for D or M and 31,552
            // for S.
            List<ComboMaster> OutputTypeList = new List<ComboMaster>();
            // The output key is the single character at index 12. In HSCDNNN001BAAA3, output A at
            // index 12 is followed by transfer function A at index 13, so the two equal letters
            // mean different things by position.
            OutputTypeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "A", TextValue = "Analog output type" });
            // Output key S shares its letter with the S package, but the joins never compare it
            // with package keys. Index 12 versus index 3 tells the two apart in a part number.
            OutputTypeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "S", TextValue = "SPI output type" });
            // Digits 2 to 7 each select one I²C address text. The text becomes the second clause
            // of DisplayText, as in "0 bar to 1 bar, I²C, Address 0x28, ...", while the part
            // number carries only the digit.
            OutputTypeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "2", TextValue = "I²C, Address 0x28" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "3", TextValue = "I²C, Address 0x38" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "4", TextValue = "I²C, Address 0x48" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "5", TextValue = "I²C, Address 0x58" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "6", TextValue = "I²C, Address 0x68" });
            // Within each range the outputs come in the order A, S, 2, 3, 4, 5, 6, 7. Each spans 8
            // rows (4 transfer functions × 2 voltages).
            OutputTypeList.Add(new ComboMaster { ParentValue = "D", KeyValue = "7", TextValue = "I²C, Address 0x78" });

            // M's output set repeats D's. A key missing here for one package would remove one
            // eighth of that package's parts.
            OutputTypeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "A", TextValue = "Analog output type" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "S", TextValue = "SPI output type" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "2", TextValue = "I²C, Address 0x28" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "3", TextValue = "I²C, Address 0x38" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "4", TextValue = "I²C, Address 0x48" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "5", TextValue = "I²C, Address 0x58" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "6", TextValue = "I²C, Address 0x68" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "M", KeyValue = "7", TextValue = "I²C, Address 0x78" });

            OutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "A", TextValue = "Analog output type" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "S", TextValue = "SPI output type" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "2", TextValue = "I²C, Address 0x28" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "3", TextValue = "I²C, Address 0x38" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "4", TextValue = "I²C, Address 0x48" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "5", TextValue = "I²C, Address 0x58" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "6", TextValue = "I²C, Address 0x68" });
            OutputTypeList.Add(new ComboMaster { ParentValue = "S", KeyValue = "7", TextValue = "I²C, Address 0x78" });

            // Each package has four transfer-function letters. The text is appended to DisplayText
            // exactly as written, spacing included. The letter is the second-to-last character of
            // the part number, just before the voltage code.
            List<ComboMaster> TransferFunctionList = new List<ComboMaster>();
            // IsTemperature is computed from the transfer-function letter alone: A and C give
            // false, and every other letter gives true. A therefore yields IsTemperature false.
            TransferFunctionList.Add(new ComboMaster { ParentValue = "D", KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode" });
            // B sets IsTemperature true because it is neither A nor C.
            TransferFunctionList.Add(new ComboMaster { ParentValue = "D", KeyValue = "B", TextValue = "5% to 95% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled" });
            // C is the other letter that clears IsTemperature. The test uses Equals("C"), so the
            // match is exact and case-sensitive.
            TransferFunctionList.Add(new ComboMaster { ParentValue = "D", KeyValue = "C", TextValue = "5% to 85% of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled" });
            // F, like B, sets IsTemperature true. Any new letter added to this list would also get
            // true unless the A-or-C test in the final select names it.
            TransferFunctionList.Add(new ComboMaster { ParentValue = "D", KeyValue = "F", TextValue = "4% to 94% of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode" });

            // M's four letters follow D's order, so M rows run A, B, C, F within each output just
            // as D rows do.
            TransferFunctionList.Add(new ComboMaster { ParentValue = "M", KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode" });
            TransferFunctionList.Add(new ComboMaster { ParentValue = "M", KeyValue = "B", TextValue = "5% to 95% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled" });
            TransferFunctionList.Add(new ComboMaster { ParentValue = "M", KeyValue = "C", TextValue = "5% to 85% of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled" });
            TransferFunctionList.Add(new ComboMaster { ParentValue = "M", KeyValue = "F", TextValue = "4% to 94%  of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode" });

            TransferFunctionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "A", TextValue = "10% to 90% of Vsupply (analog), 2¹⁴ counts (digital) no temperature output, no sleep mode" });
            TransferFunctionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "B", TextValue = "5% to 95% of  2¹⁴ counts (digital only)temperature output enabled, sleep mode enabled" });
            TransferFunctionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "C", TextValue = "5% to 85%  of  2¹⁴ counts (digital only)no temperature output, sleep mode enabled" });
            // The transfer-function letter always sits at index 13, just before the voltage digit.
            // F is the last of the four, so F rows close each output's run.
            TransferFunctionList.Add(new ComboMaster { ParentValue = "S", KeyValue = "F", TextValue = "4% to 94% of Vsupply (analog),  2¹⁴ counts (digital)temperature output enabled, no sleep mode" });

            // The voltage code is always the last character of the part number, "3" or "5". Its
            // text ends DisplayText, including the trailing full stop. For example, "...sleep
            // mode, 3.3 Vdc supply voltage."
            List<ComboMaster> SupplyVoltageList = new List<ComboMaster>();
            // The voltage digit is index 14, the last character. Voltages are the innermost join,
            // so every 3.3 V part is immediately followed by its 5.0 V twin.
            SupplyVoltageList.Add(new ComboMaster { ParentValue = "D", KeyValue = "3", TextValue = "3.3 Vdc supply voltage." });
            // The 5 entry closes DisplayText the same way as the 3 entry. No field other than
            // PartNumber and DisplayText varies with voltage.
            SupplyVoltageList.Add(new ComboMaster { ParentValue = "D", KeyValue = "5", TextValue = "5.0 Vdc supply voltage." });

            // Removing one voltage from a package would halve that package's parts, since every
            // other combination is joined with both entries.
            SupplyVoltageList.Add(new ComboMaster { ParentValue = "M", KeyValue = "3", TextValue = "3.3 Vdc supply voltage." });
            SupplyVoltageList.Add(new ComboMaster { ParentValue = "M", KeyValue = "5", TextValue = "5.0 Vdc supply voltage." });

            SupplyVoltageList.Add(new ComboMaster { ParentValue = "S", KeyValue = "3", TextValue = "3.3 Vdc supply voltage." });
            // This is the last entry of the last list. With voltages innermost, every part with
            // voltage 5 is the second of its pair.
            SupplyVoltageList.Add(new ComboMaster { ParentValue = "S", KeyValue = "5", TextValue = "5.0 Vdc supply voltage." });



            // Enumerable.Join keeps the order of the outer sequence and, within each outer item,
            // the order of the inner matches. PressurePortList is the outermost source, so the
            // final sequence runs port by port in list order: all D ports, then M, then S. Within
            // each port it runs through options, ranges, output types, transfer functions and
            // voltages in list order. The first two part numbers are "HSCDNNN001BAAA3" and
            // "HSCDNNN001BAAA5". Reordering any list reorders the catalogue. This join pairs each
            // port with the package whose KeyValue equals the port's ParentValue. All joins here
            // are inner joins: a port whose ParentValue matches no package key is dropped without
            // notice, and a package with no entries in some list yields no parts at all.
            var joinPortPackage = from objPressurePortList in PressurePortList
                                  join objpackageList in PackageList on objPressurePortList.ParentValue equals objpackageList.KeyValue
                                  select new { objPressurePortList, objpackageList };


            // Options, and every list joined after them, match on the package key, not on the
            // port. Every port of a package is therefore combined with every option of that
            // package, and nothing here excludes a pairing. A repeated entry with the same
            // ParentValue and KeyValue repeats every combination it takes part in. Row counts
            // after this step: D has 8 ports × 4 options = 32, M also 32, and S has 17 × 4 = 68.
            var joinPortPackageOption = from e in joinPortPackage
                                        join objOptionList in OptionList on e.objpackageList.KeyValue equals objOptionList.ParentValue
                                        select new { e, objOptionList };





            // Each package has 118 ranges, so the rows grow from 32 to 3,776 for D and M and from
            // 68 to 8,024 for S.
            var joinPortPackageOptionRange = from e in joinPortPackageOption
                                             join objPressureRangeList in PressureRangeList on e.e.objpackageList.KeyValue equals objPressureRangeList.ParentValue
                                             select new { e, objPressureRangeList };


            // Eight output types per package multiply the rows to 30,208 for D and M and 64,192
            // for S.
            var joinPortPackageOptionRangeOutput = from e in joinPortPackageOptionRange
                                                   join objOutputTypeList in OutputTypeList on e.e.e.objpackageList.KeyValue equals objOutputTypeList.ParentValue
                                                   select new { e, objOutputTypeList };


            // Four transfer functions per package bring the rows to 120,832 for D and M and
            // 256,768 for S.
            var joinPortPackageOptionRangeOutputTransfer = from e in joinPortPackageOptionRangeOutput
                                                           join objTransferFunctionList in TransferFunctionList on e.e.e.e.objpackageList.KeyValue equals objTransferFunctionList.ParentValue
                                                           select new { e, objTransferFunctionList };


            // The part number joins the keys in a fixed order: series, package, port, option,
            // range, output type, transfer function, voltage. For example, "HSC" + "D" + "NN" +
            // "N" + "001BA" + "A" + "A" + "3" gives "HSCDNNN001BAAA3", which is 15 characters.
            // After the three-letter series the key widths are 1, 2, 1, 5, 1, 1 and 1, so each
            // field sits at a fixed offset. A key of any other width shifts every field after it.
            // In this select, e is the row from the transfer-function join. So
            // e.objTransferFunctionList is one level down, e.e.objOutputTypeList two,
            // e.e.e.objPressureRangeList three, e.e.e.e.objOptionList four, and
            // e.e.e.e.e.objpackageList and objPressurePortList five. Adding or removing a join
            // changes every one of these depths. Within a package this step doubles the rows, one
            // for each voltage: D goes from 120,832 to 241,664 and S from 256,768 to 513,536.
            var joinPortPackageOptionRangeOutputTransferSupply = from e in joinPortPackageOptionRangeOutputTransfer
                                                                 join objSupplyVoltageList in SupplyVoltageList on e.e.e.e.e.objpackageList.KeyValue equals objSupplyVoltageList.ParentValue
                                                                 select new
                                                                 {
                                                                     // For the first row, the members are: series "HSC",
                                                                     // PartNumber HSCDNNN001BAAA3, IsTemperature false,
                                                                     // DisplayText "0 bar to 1 bar, Analog output type,
                                                                     // 10% to 90% of Vsupply (analog), 2¹⁴ counts
                                                                     // (digital) no temperature output, no sleep mode,
                                                                     // 3.3 Vdc supply voltage.", ImagePath
                                                                     // /Images/PartImages/HSC/DNN.jpg and PressureUnits
                                                                     // "0 bar to 1 bar". Series comes from the package
                                                                     // row's ParentValue, so a package entry with another
                                                                     // value would change this field and the first three
                                                                     // characters of PartNumber.
                                                                     series = e.e.e.e.e.objpackageList.ParentValue,
                                                                     PartNumber = e.e.e.e.e.objpackageList.ParentValue + e.e.e.e.e.objpackageList.KeyValue + e.e.e.e.e.objPressurePortList.KeyValue + e.e.e.e.objOptionList.KeyValue + e.e.e.objPressureRangeList.KeyValue + e.e.objOutputTypeList.KeyValue + e.objTransferFunctionList.KeyValue + objSupplyVoltageList.KeyValue,
                                                                     IsTemperature = (e.objTransferFunctionList.KeyValue.Equals("A") || e.objTransferFunctionList.KeyValue.Equals("C")) ? false : true,
                                                                     DisplayText = e.e.e.objPressureRangeList.TextValue + ", " + e.e.objOutputTypeList.TextValue + ", " + e.objTransferFunctionList.TextValue + ", " + objSupplyVoltageList.TextValue,
                                                                     ImagePath = "/Images/PartImages/HSC/" + e.e.e.e.e.objpackageList.KeyValue + e.e.e.e.e.objPressurePortList.KeyValue + ".jpg",
                                                                     IslabelVisible = true,
                                                                     PressureUnits = e.e.e.objPressureRangeList.TextValue
                                                                 };





            // Every query above is deferred, so nothing is joined until this constructor
            // enumerates the result. With the lists as they stand, one call builds 996,864
            // PartMaster objects: 241,664 for D, 241,664 for M and 513,536 for S. A new collection
            // replaces whatever PressurePartNumberListHSC held before, so anything still holding
            // the previous instance keeps its old contents. Distinct runs on the PartMaster
            // objects, so PartMaster's own equality decides what counts as a duplicate.
            PressurePartNumberListHSC = new ObservableCollection<PartMaster>((from pressure in joinPortPackageOptionRangeOutputTransferSupply

                                                                              select new PartMaster
                                                                              {
                                                                                  // The series field holds the package entry's
                                                                                  // ParentValue, which is "HSC" on every row, not the
                                                                                  // package letter D, M or S; the package letter
                                                                                  // appears only inside PartNumber and ImagePath.
                                                                                  ParentValue = pressure.series,
                                                                                  PartNumber = pressure.PartNumber,
                                                                                  IsTemperature = pressure.IsTemperature,
                                                                                  DisplayText = pressure.DisplayText,
                                                                                  ImagePath = pressure.ImagePath,
                                                                                  IslabelVisible = pressure.IslabelVisible,
                                                                                  PressureUnits = pressure.PressureUnits
                                                                              }).Distinct());


        }
        #endregion
    }
}
