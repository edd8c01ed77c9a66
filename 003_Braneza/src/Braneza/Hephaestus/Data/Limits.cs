namespace Braneza.Hephaestus.Data {
    using Braneza.Thalia.Data;
    using Braneza.Thalia.Globalization;
    using Braneza.Thalia.CYSAFEN;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public sealed partial class Limits : DBController<Limit> {
        /// <summary>
        /// Backing field for Instance. It holds the one shared Limits object and stays null until
        /// Instance is first read or set. The constructor is private, so only the Instance getter
        /// creates the object.
        /// </summary>
        private static Limits instance = null;

        #region Default
        /// <summary>
        /// The default sets are static objects shared by the whole process. The matching properties
        /// hand out the same instance on every call, so a caller that changes a field changes the
        /// default for every later caller. Every set assigns all forty A and all forty B values,
        /// indices 0 to 39. L and H values are always assigned as matching pairs, and any index a
        /// set leaves out keeps whatever Limit starts it with. The blank set assigns no L or H
        /// values. Its values alternate by index: even A indices get 1 and odd ones 100, while even
        /// B indices get 70 and odd ones 50.
        /// </summary>
        private static Limit blankDefault = new Limit() {
            Type = LimitTypes.Blank,
            Name = "Blank",
            A0 = 1,
            A1 = 100,
            A2 = 1,
            A3 = 100,
            A4 = 1,
            A5 = 100,
            A6 = 1,
            A7 = 100,
            A8 = 1,
            A9 = 100,
            A10 = 1,
            A11 = 100,
            A12 = 1,
            A13 = 100,
            A14 = 1,
            A15 = 100,
            A16 = 1,
            A17 = 100,
            A18 = 1,
            A19 = 100,
            A20 = 1,
            A21 = 100,
            A22 = 1,
            A23 = 100,
            A24 = 1,
            A25 = 100,
            A26 = 1,
            A27 = 100,
            A28 = 1,
            A29 = 100,
            A30 = 1,
            A31 = 100,
            A32 = 1,
            A33 = 100,
            A34 = 1,
            A35 = 100,
            A36 = 1,
            A37 = 100,
            A38 = 1,
            A39 = 100,
            B0 = 70,
            B1 = 50,
            B2 = 70,
            B3 = 50,
            B4 = 70,
            B5 = 50,
            B6 = 70,
            B7 = 50,
            B8 = 70,
            B9 = 50,
            B10 = 70,
            B11 = 50,
            B12 = 70,
            B13 = 50,
            B14 = 70,
            B15 = 50,
            B16 = 70,
            B17 = 50,
            B18 = 70,
            B19 = 50,
            B20 = 70,
            B21 = 50,
            B22 = 70,
            B23 = 50,
            B24 = 70,
            B25 = 50,
            B26 = 70,
            B27 = 50,
            B28 = 70,
            B29 = 50,
            B30 = 70,
            B31 = 50,
            B32 = 70,
            B33 = 50,
            B34 = 70,
            B35 = 50,
            B36 = 70,
            B37 = 50,
            B38 = 70,
            B39 = 50
        };
        /// <summary>
        /// Fractional values need the M suffix, because a double literal does not convert to
        /// decimal implicitly. Integer literals convert on their own. Human assigns the L/H pairs 0
        /// to 9 and 13 to 19, and leaves 10 to 12 unassigned. In several pairs L equals H, so the
        /// range is a single value: L13 = H13 = 1.2 and L19 = H19 = 15.
        /// </summary>
        private static Limit humanDefault = new Limit() {
            Type = LimitTypes.Human,
            Name = "Human",
            L0 = 4.35M,
            H0 = 4.8M,
            L1 = 0.85M,
            H1 = 1M,
            L2 = 0.35M,
            H2 = 0.7M,
            L3 = 125,
            H3 = 156,
            L4 = 940000,
            H4 = 17100000,
            L5 = 40,
            H5 = 54,
            L6 = 0.875M,
            H6 = 0.9M,
            L7 = 3.5M,
            H7 = 4.5M,
            L8 = 0.8M,
            H8 = 1,
            L9 = 0.6M,
            H9 = 1.2M,
            L13 = 1.2M,
            H13 = 1.2M,
            L14 = 8.31M,
            H14 = 8.31M,
            L15 = 2.031M,
            H15 = 2.031M,
            L16 = 3.579M,
            H16 = 3.579M,
            L17 = 3.8M,
            H17 = 4.8M,
            L18 = 11,
            H18 = 15,
            L19 = 15,
            H19 = 15,
            A0 = 1.7M,
            A1 = 0.01M,
            A2 = 0.15M,
            A3 = 0.003M,
            A4 = 0.01M,
            A5 = 0.004M,
            A6 = 0.05M,
            A7 = 0.001M,
            A8 = 6.4M,
            A9 = 0.6M,
            A10 = 0.05M,
            A11 = 0.27M,
            A12 = 0.01M,
            A13 = 0.00004M,
            A14 = 0.02M,
            A15 = 0.0004M,
            A16 = 5.6M,
            A17 = 0.6M,
            A18 = 0.4M,
            A19 = 0.035M,
            A20 = 0.03M,
            A21 = 0.03M,
            A22 = 98,
            A23 = 7.8M,
            A24 = 0.67660M,
            A25 = 0.00581M,
            A26 = 1.595M,
            A27 = 0.0232M,
            A28 = 1.595M,
            A29 = 0.005800M,
            A30 = 0.0024213M,
            A31 = 0.000406M,
            A32 = 0.022M,
            A33 = 0.011M,
            A34 = 5.292M,
            A35 = 2.6460M,
            A36 = 0.16M,
            A37 = 3.2140M,
            A38 = 140.4M,
            A39 = 0.8213M,
            B0 = 95,
            B1 = 5,
            B2 = 5,
            B3 = 100,
            B4 = 120,
            B5 = 90,
            B6 = 0,
            B7 = 0,
            B8 = 135,
            B9 = 100,
            B10 = 0,
            B11 = 0,
            B12 = 0,
            B13 = 5,
            B14 = 3,
            B15 = 20,
            B16 = 20,
            B17 = 10,
            B18 = 0,
            B19 = 0,
            B20 = 0.12M,
            B21 = 2,
            B22 = 0,
            B23 = 1.2M,
            B24 = 0.2808M,
            B25 = 10,
            B26 = 2.4M,
            B27 = 0.090528M,
            B28 = 1.2M,
            B29 = 0.00246M,
            B30 = 1.2M,
            B31 = 1.2M,
            B32 = 0.00368M,
            B33 = 0.005088M,
            B34 = 0,
            B35 = 1.2M,
            B36 = 35,
            B37 = 1.2M,
            B38 = 10,
            B39 = 15
        };
        /// <summary>
        /// Male and Female leave out L6/H6, unlike Human. The two sets share most values and differ
        /// in a few, for example A8 is 900 here and 820 for Female, B1 is 5.95 here and 5.55 for
        /// Female, and H4 is 2.5 here and 2 for Female.
        /// </summary>
        private static Limit maleDefault = new Limit() {
            Type = LimitTypes.Male,
            Name = "Male",
            L0 = 4.75M,
            H0 = 5.65M,
            L1 = 0.82M,
            H1 = 0.98M,
            L2 = 0.35M,
            H2 = 0.7M,
            L3 = 14,
            H3 = 18,
            L4 = 1.5M,
            H4 = 2.5M,
            L5 = 0.5M,
            H5 = 0.8M,
            L7 = 4.2M,
            H7 = 4.3M,
            L8 = 7500,
            H8 = 17000,
            L9 = 9,
            H9 = 16,
            L13 = 30,
            H13 = 90,
            L14 = 300,
            H14 = 900,
            L15 = 600,
            H15 = 1200,
            L16 = 4.1816M,
            H16 = 7.1232M,
            L17 = 0.18M,
            H17 = 0.4M,
            L18 = 1.17M,
            H18 = 4.16M,
            L19 = 0.72M,
            H19 = 3.04M,
            A0 = 140,
            A1 = 6.6M,
            A2 = 1515,
            A3 = 0.48M,
            A4 = 0.28M,
            A5 = 0.072M,
            A6 = 0.2M,
            A7 = 35,
            A8 = 900,
            A9 = 70,
            A10 = 2.5M,
            A11 = 1.4M,
            A12 = 0.1340M,
            A13 = 1,
            A14 = 1.02M,
            A15 = 3.6M,
            A16 = 0.4M,
            A17 = 36,
            A18 = 0.1M,
            A19 = 0.24M,
            A20 = 110,
            A21 = 13.2M,
            A22 = 252,
            A23 = 24,
            A24 = 0.0014415M,
            A25 = 10.71M,
            A26 = 0.0306M,
            A27 = 0.6885M,
            A28 = 0.136M,
            A29 = 0.009792M,
            A30 = 0.00884M,
            A31 = 45,
            A32 = 140,
            A33 = 3.6M,
            A34 = 130,
            A35 = 2,
            A36 = 0.17M,
            A37 = 9,
            A38 = 15.48M,
            A39 = 5.694M,
            B0 = 100,
            B1 = 5.95M,
            B2 = 5.5M,
            B3 = 50,
            B4 = 90,
            B5 = 129,
            B6 = 5,
            B7 = 3,
            B8 = 1400,
            B9 = 200,
            B10 = 5,
            B11 = 0,
            B12 = 1,
            B13 = 13,
            B14 = 1000,
            B15 = 15,
            B16 = 120,
            B17 = 10,
            B18 = 0.12M,
            B19 = 7,
            B20 = 0,
            B21 = 50,
            B22 = 160,
            B23 = 1,
            B24 = 0.336M,
            B25 = 17,
            B26 = 131,
            B27 = 0.0836M,
            B28 = 0.00115M,
            B29 = 0.001945M,
            B30 = 15,
            B31 = 40.4M,
            B32 = 6,
            B33 = 0,
            B34 = 13,
            B35 = 120,
            B36 = 10,
            B37 = 2,
            B38 = 0,
            B39 = 25
        };
        private static Limit femaleDefault = new Limit() {
            Type = LimitTypes.Female,
            Name = "Female",
            L0 = 4.0016M,
            H0 = 5.0016M,
            L1 = 0.74M,
            H1 = 0.83M,
            L2 = 0.35M,
            H2 = 0.7M,
            L3 = 12,
            H3 = 16,
            L4 = 1.5M,
            H4 = 2,
            L5 = 0.43M,
            H5 = 0.55M,
            L7 = 4.2M,
            H7 = 4.3M,
            L8 = 6000,
            H8 = 14400,
            L9 = 9,
            H9 = 16,
            L13 = 30,
            H13 = 90,
            L14 = 300,
            H14 = 900,
            L15 = 600,
            H15 = 1200,
            L16 = 0M,
            H16 = 9.7552M,
            L17 = 0.18M,
            H17 = 0.4M,
            L18 = 1.17M,
            H18 = 4.16M,
            L19 = 0.72M,
            H19 = 3.04M,
            A0 = 140,
            A1 = 6.6M,
            A2 = 1515,
            A3 = 0.48M,
            A4 = 0.28M,
            A5 = 0.072M,
            A6 = 0.2M,
            A7 = 35,
            A8 = 820,
            A9 = 65.7M,
            A10 = 2.5M,
            A11 = 1.4M,
            A12 = 0.1340M,
            A13 = 1,
            A14 = 1.02M,
            A15 = 3.6M,
            A16 = 0.4M,
            A17 = 32,
            A18 = 0.1M,
            A19 = 0.24M,
            A20 = 110,
            A21 = 13.2M,
            A22 = 252,
            A23 = 20,
            A24 = 0.0014415M,
            A25 = 10.71M,
            A26 = 0.0306M,
            A27 = 0.6885M,
            A28 = 0.136M,
            A29 = 0.009792M,
            A30 = 0.00884M,
            A31 = 45,
            A32 = 140,
            A33 = 3.6M,
            A34 = 130,
            A35 = 2.2M,
            A36 = 0.17M,
            A37 = 9,
            A38 = 15.48M,
            A39 = 5.694M,
            B0 = 100,
            B1 = 5.55M,
            B2 = 5.1M,
            B3 = 53,
            B4 = 90,
            B5 = 129,
            B6 = 5,
            B7 = 3,
            B8 = 1400,
            B9 = 100,
            B10 = 5,
            B11 = 0,
            B12 = 0,
            B13 = 13,
            B14 = 1000,
            B15 = 15,
            B16 = 120,
            B17 = 10,
            B18 = 0.12M,
            B19 = 6,
            B20 = 0,
            B21 = 60,
            B22 = 120,
            B23 = 0,
            B24 = 0.336M,
            B25 = 17,
            B26 = 131,
            B27 = 0.0836M,
            B28 = 0.00115M,
            B29 = 0,
            B30 = 20,
            B31 = 40.4M,
            B32 = 6,
            B33 = 5,
            B34 = 13,
            B35 = 120,
            B36 = 13,
            B37 = 2,
            B38 = 0,
            B39 = 25
        };
        /// <summary>
        /// LT4 writes most entries as an explicit 0, so a zero here is an assigned value rather
        /// than an omission. Among the L/H pairs only 0, 1, 3, 8 and 9 are non-zero, and among the
        /// B values only B0 and B12 are.
        /// </summary>
        private static Limit lt4Default = new Limit() {
            Type = LimitTypes.LT4,
            Name = "LT4",
            L0 = 2,
            H0 = 3.3M,
            L1 = 0.1M,
            H1 = 0.5M,
            L2 = 0M,
            H2 = 0M,
            L3 = 20,
            H3 = 45,
            L4 = 0M,
            H4 = 0M,
            L5 = 0M,
            H5 = 0M,
            L7 = 0M,
            H7 = 0M,
            L8 = 50000,
            H8 = 100000,
            L9 = 7,
            H9 = 14,
            L13 = 0M,
            H13 = 0M,
            L14 = 0M,
            H14 = 0M,
            L15 = 0M,
            H15 = 0M,
            L16 = 0M,
            H16 = 0M,
            L17 = 0M,
            H17 = 0M,
            L18 = 0M,
            H18 = 0M,
            L19 = 0M,
            H19 = 0M,
            A0 = 157,
            A1 = 0.0035M,
            A2 = 0.05M,
            A3 = 0M,
            A4 = 0.0116M,
            A5 = 0.0075M,
            A6 = 0M,
            A7 = 0M,
            A8 = 6.6M,
            A9 = 0M,
            A10 = 0M,
            A11 = 0.208M,
            A12 = 0.0102M,
            A13 = 0M,
            A14 = 0M,
            A15 = 0M,
            A16 = 0M,
            A17 = 0M,
            A18 = 0M,
            A19 = 0M,
            A20 = 0.1M,
            A21 = 23.14M,
            A22 = 113,
            A23 = 200,
            A24 = 0.6100M,
            A25 = 0M,
            A26 = 0M,
            A27 = 0.38M,
            A28 = 0.17M,
            A29 = 0M,
            A30 = 0M,
            A31 = 0M,
            A32 = 0M,
            A33 = 0M,
            A34 = 0M,
            A35 = 0M,
            A36 = 0M,
            A37 = 0M,
            A38 = 130.7M,
            A39 = 0M,
            B0 = 97,
            B1 = 0M,
            B2 = 0M,
            B3 = 0M,
            B4 = 0M,
            B5 = 0M,
            B6 = 0M,
            B7 = 0M,
            B8 = 0M,
            B9 = 0M,
            B10 = 0M,
            B11 = 0M,
            B12 = 2,
            B13 = 0M,
            B14 = 0M,
            B15 = 0M,
            B16 = 0M,
            B17 = 0M,
            B18 = 0M,
            B19 = 0M,
            B20 = 0M,
            B21 = 0M,
            B22 = 0M,
            B23 = 0M,
            B24 = 0M,
            B25 = 0M,
            B26 = 0M,
            B27 = 0M,
            B28 = 0M,
            B29 = 0M,
            B30 = 0M,
            B31 = 0M,
            B32 = 0M,
            B33 = 0M,
            B34 = 0M,
            B35 = 0M,
            B36 = 0M,
            B37 = 0M,
            B38 = 0M,
            B39 = 0M
        };
        /// <summary>
        /// Guinea Pig is the first set that also assigns the L/H pairs 22 to 25. Camel, Foal, Dog,
        /// Cat and Horse do the same. Blank, Human, Male, Female, LT4 and Control do not.
        /// </summary>
        private static Limit guineaPigDefault = new Limit() {
            Type = LimitTypes.GuineaPig,
            Name = "Guinea Pig",
            L0 = 4M,
            H0 = 5.5M,
            L1 = 0.5M,
            H1 = 0.7M,
            L2 = 0.05M,
            H2 = 1.3M,
            L3 = 12,
            H3 = 20,
            L4 = 2000,
            H4 = 20000,
            L5 = 2,
            H5 = 5,
            L6 = 0.9M,
            H6 = 0.96M,
            L7 = 4.3M,
            H7 = 4.9M,
            L8 = 4000,
            H8 = 8000,
            L9 = 7,
            H9 = 13,
            L13 = 30,
            H13 = 60,
            L14 = 240,
            H14 = 800,
            L15 = 400,
            H15 = 1000,
            L16 = 2.4M,
            H16 = 62.9M,
            L17 = 0.12M,
            H17 = 1.51M,
            L18 = 2.4M,
            H18 = 7.5M,
            L19 = 1.21M,
            H19 = 6.2M,
            L22 = 0.22M,
            H22 = 1.8M,
            L23 = 0.15M,
            H23 = 1.6M,
            L24 = 0.03M,
            H24 = 1.46M,
            L25 = 0.1M,
            H25 = 1.05M,
            A0 = 70,
            A1 = 20.1M,
            A2 = 655,
            A3 = 0.12M,
            A4 = 0.06M,
            A5 = 0.04M,
            A6 = 0.14M,
            A7 = 25,
            A8 = 0M,
            A9 = 0M,
            A10 = 0M,
            A11 = 0M,
            A12 = 0M,
            A13 = 0M,
            A14 = 0M,
            A15 = 0M,
            A16 = 3.8M,
            A17 = 0M,
            A18 = 0M,
            A19 = 0M,
            A20 = 0M,
            A21 = 0M,
            A22 = 1.9M,
            A23 = 0M,
            A24 = 0.49798M,
            A25 = 1.791M,
            A26 = 0.6132M,
            A27 = 0.056M,
            A28 = 0M,
            A29 = 0M,
            A30 = 0M,
            A31 = 1.5M,
            A32 = 0M,
            A33 = 0M,
            A34 = 24.64M,
            A35 = 0M,
            A36 = 0.85M,
            A37 = 2.5M,
            A38 = 81.4M,
            A39 = 0M,
            B0 = 95,
            B1 = 10,
            B2 = 10,
            B3 = 6,
            B4 = 0M,
            B5 = 80,
            B6 = 6,
            B7 = 8,
            B8 = 250,
            B9 = 200,
            B10 = 5,
            B11 = 0M,
            B12 = 12,
            B13 = 10,
            B14 = 0M,
            B15 = 0M,
            B16 = 70,
            B17 = 12,
            B18 = 0.1M,
            B19 = 5,
            B20 = 0M,
            B21 = 17,
            B22 = 124,
            B23 = 0,
            B24 = 0M,
            B25 = 15,
            B26 = 42,
            B27 = 0.09552M,
            B28 = 0.00214M,
            B29 = 0.00391M,
            B30 = 6,
            B31 = 40.4M,
            B32 = 3.5M,
            B33 = 0,
            B34 = 10,
            B35 = 70,
            B36 = 5,
            B37 = 0M,
            B38 = 0M,
            B39 = 0M
        };
        /// <summary>
        /// Rabbit, Rat, Mouse, LT7 and LT8 assign no L or H values at all, only A and B.
        /// </summary>
        private static Limit rabbitDefault = new Limit() {
            Type = LimitTypes.Rabbit,
            Name = "Rabbit",
            A0 = 230,
            A1 = 0.01M,
            A2 = 0.05M,
            A3 = 0.008M,
            A4 = 0.012M,
            A5 = 0.0012M,
            A6 = 0.07M,
            A7 = 0.0012M,
            A8 = 3,
            A9 = 0.3M,
            A10 = 0.1M,
            A11 = 0.4M,
            A12 = 0.03M,
            A13 = 0.0004M,
            A14 = 0.007M,
            A15 = 0,
            A16 = 7,
            A17 = 0.1M,
            A18 = 0.1M,
            A19 = 0.05M,
            A20 = 80,
            A21 = 4.8M,
            A22 = 180,
            A23 = 35,
            A24 = 0.16M,
            A25 = 0.4M,
            A26 = 0.016M,
            A27 = 0.2M,
            A28 = 0.4M,
            A29 = 0.08M,
            A30 = 0.1M,
            A31 = 0.016M,
            A32 = 0.18M,
            A33 = 0.1M,
            A34 = 8.2M,
            A35 = 1.9M,
            A36 = 0.1M,
            A37 = 1.9M,
            A38 = 107.6M,
            A39 = 0.8M,
            B0 = 0M,
            B1 = 0M,
            B2 = 0M,
            B3 = 30,
            B4 = 120,
            B5 = 90,
            B6 = 0,
            B7 = 0,
            B8 = 200,
            B9 = 200,
            B10 = 5,
            B11 = 0,
            B12 = 0,
            B13 = 0,
            B14 = 1000,
            B15 = 15,
            B16 = 40,
            B17 = 0,
            B18 = 0,
            B19 = 10,
            B20 = 0,
            B21 = 20,
            B22 = 180,
            B23 = 0,
            B24 = 0,
            B25 = 0,
            B26 = 0.0055M,
            B27 = 0.11M,
            B28 = 0.00252M,
            B29 = 0.005712M,
            B30 = 0,
            B31 = 22,
            B32 = 0,
            B33 = 0,
            B34 = 0,
            B35 = 1.7M,
            B36 = 35,
            B37 = 1.5M,
            B38 = 10,
            B39 = 25
        };
        private static Limit ratDefault = new Limit() {
            Type = LimitTypes.Rat,
            Name = "Rat",
            A0 = 234,
            A1 = 0.007M,
            A2 = 0.3M,
            A3 = 0.008M,
            A4 = 0.012M,
            A5 = 0.0012M,
            A6 = 0.07M,
            A7 = 0.0012M,
            A8 = 3,
            A9 = 0.3M,
            A10 = 0.1M,
            A11 = 0.2M,
            A12 = 0.02M,
            A13 = 0.0007M,
            A14 = 0.007M,
            A15 = 0,
            A16 = 3,
            A17 = 0.05M,
            A18 = 0.04M,
            A19 = 0.045M,
            A20 = 80,
            A21 = 2.2M,
            A22 = 180,
            A23 = 25,
            A24 = 0.16M,
            A25 = 0.67M,
            A26 = 0.016M,
            A27 = 0.16M,
            A28 = 0.31M,
            A29 = 0.067M,
            A30 = 0.1M,
            A31 = 0.032M,
            A32 = 0.08M,
            A33 = 0.045M,
            A34 = 5.7M,
            A35 = 1.8M,
            A36 = 0.1M,
            A37 = 1.8M,
            A38 = 111.2M,
            A39 = 0.7M,
            B0 = 95,
            B1 = 0M,
            B2 = 2,
            B3 = 50,
            B4 = 70,
            B5 = 60,
            B6 = 0,
            B7 = 8,
            B8 = 200,
            B9 = 150,
            B10 = 0M,
            B11 = 5,
            B12 = 0,
            B13 = 0,
            B14 = 0,
            B15 = 40,
            B16 = 30,
            B17 = 0,
            B18 = 0,
            B19 = 0,
            B20 = 0,
            B21 = 16,
            B22 = 180,
            B23 = 0,
            B24 = 0,
            B25 = 0,
            B26 = 0.0042M,
            B27 = 0.11M,
            B28 = 0.00252M,
            B29 = 0.0011M,
            B30 = 0,
            B31 = 26,
            B32 = 0,
            B33 = 0,
            B34 = 0,
            B35 = 1.5M,
            B36 = 35,
            B37 = 1.5M,
            B38 = 10,
            B39 = 25
        };
        private static Limit mouseDefault = new Limit() {
            Type = LimitTypes.Mouse,
            Name = "Mouse",
            A0 = 137,
            A1 = 0.006M,
            A2 = 0.02M,
            A3 = 0.006M,
            A4 = 0.008M,
            A5 = 0.0009M,
            A6 = 0.07M,
            A7 = 0.0012M,
            A8 = 2.2M,
            A9 = 0.25M,
            A10 = 0.1M,
            A11 = 0.4M,
            A12 = 0.02M,
            A13 = 0.00055M,
            A14 = 0.003M,
            A15 = 0,
            A16 = 5,
            A17 = 0.1M,
            A18 = 0.025M,
            A19 = 0.04M,
            A20 = 75,
            A21 = 4.7M,
            A22 = 250,
            A23 = 53,
            A24 = 0.16M,
            A25 = 0.57M,
            A26 = 0.03204M,
            A27 = 0.1M,
            A28 = 0.232M,
            A29 = 0.05M,
            A30 = 0.1M,
            A31 = 36,
            A32 = 0.25M,
            A33 = 0.06M,
            A34 = 7.7M,
            A35 = 1.5M,
            A36 = 0.04M,
            A37 = 2.3M,
            A38 = 201.76M,
            A39 = 1.5420M,
            B0 = 97,
            B1 = 5,
            B2 = 5,
            B3 = 10,
            B4 = 120,
            B5 = 100,
            B6 = 1,
            B7 = 8,
            B8 = 100,
            B9 = 150,
            B10 = 5,
            B11 = 5,
            B12 = 0,
            B13 = 2.5M,
            B14 = 500,
            B15 = 7.5M,
            B16 = 28,
            B17 = 0,
            B18 = 0.02M,
            B19 = 9,
            B20 = 0,
            B21 = 5,
            B22 = 200,
            B23 = 0,
            B24 = 0.011M,
            B25 = 0,
            B26 = 35,
            B27 = 0.11M,
            B28 = 0.00252M,
            B29 = 0M,
            B30 = 2.5M,
            B31 = 23,
            B32 = 3,
            B33 = 0,
            B34 = 5,
            B35 = 10,
            B36 = 17.5M,
            B37 = 1,
            B38 = 5,
            B39 = 15
        };
        private static Limit camelDefault = new Limit() {
            Type = LimitTypes.Camel,
            Name = "Camel",
            L0 = 5M,
            H0 = 6M,
            L1 = 0.8M,
            H1 = 0.9M,
            L2 = 0.3M,
            H2 = 0.8M,
            L3 = 28,
            H3 = 35,
            L4 = 5000,
            H4 = 12000,
            L5 = 32,
            H5 = 52,
            L6 = 0.85M,
            H6 = 0.9M,
            L7 = 3.6M,
            H7 = 4M,
            L8 = 4000,
            H8 = 8000,
            L9 = 6,
            H9 = 12,
            L13 = 30,
            H13 = 90,
            L14 = 300,
            H14 = 900,
            L15 = 600,
            H15 = 1200,
            L16 = 0M,
            H16 = 220,
            L17 = 0.12M,
            H17 = 0.4M,
            L18 = 2.4M,
            H18 = 7.5M,
            L19 = 1.21M,
            H19 = 6.2M,
            L22 = 1,
            H22 = 2,
            L23 = 0.17M,
            H23 = 0.9M,
            L24 = 0.54M,
            H24 = 1.6M,
            L25 = 0.7M,
            H25 = 1.4M,
            A0 = 120,
            A1 = 5.5M,
            A2 = 105.5M,
            A3 = 0.4M,
            A4 = 0.2M,
            A5 = 0.12M,
            A6 = 0.25M,
            A7 = 33,
            A8 = 570,
            A9 = 33,
            A10 = 1,
            A11 = 0,
            A12 = 0.9M,
            A13 = 1.8M,
            A14 = 0.3M,
            A15 = 1.29M,
            A16 = 0.45M,
            A17 = 40,
            A18 = 2.806M,
            A19 = 0.1983M,
            A20 = 0.0009M,
            A21 = 0.27M,
            A22 = 0.12M,
            A23 = 0.12M,
            A24 = 0M,
            A25 = 17.5M,
            A26 = 0.013M,
            A27 = 0.27M,
            A28 = 0.25M,
            A29 = 0.0091M,
            A30 = 0.1M,
            A31 = 0.004M,
            A32 = 0.18M,
            A33 = 0.15M,
            A34 = 10.5M,
            A35 = 2.9M,
            A36 = 0.09M,
            A37 = 1.7M,
            A38 = 150,
            A39 = 0.6140M,
            B0 = 95,
            B1 = 5,
            B2 = 5,
            B3 = 150,
            B4 = 140,
            B5 = 130,
            B6 = 0,
            B7 = 4.3M,
            B8 = 1000,
            B9 = 200,
            B10 = 1.7M,
            B11 = 0,
            B12 = 0,
            B13 = 310,
            B14 = 28,
            B15 = 29.9M,
            B16 = 250,
            B17 = 11,
            B18 = 0.25M,
            B19 = 8,
            B20 = 0,
            B21 = 100,
            B22 = 160,
            B23 = 0,
            B24 = 1.04M,
            B25 = 29,
            B26 = 32,
            B27 = 0.15M,
            B28 = 0.0012M,
            B29 = 0.00265M,
            B30 = 23,
            B31 = 55.5M,
            B32 = 12,
            B33 = 0,
            B34 = 18,
            B35 = 400,
            B36 = 40,
            B37 = 0,
            B38 = 0.5M,
            B39 = 30
        };
        private static Limit foalDefault = new Limit() {
            Type = LimitTypes.Foal,
            Name = "Foal",
            L0 = 4.5M,
            H0 = 6.2M,
            L1 = 0.5M,
            H1 = 1.3M,
            L2 = 0.4M,
            H2 = 1.3M,
            L3 = 15,
            H3 = 36,
            L4 = 1810000,
            H4 = 11500000,
            L5 = 26,
            H5 = 60,
            L6 = 0.85M,
            H6 = 0.9M,
            L7 = 5.4M,
            H7 = 7.8M,
            L8 = 2500,
            H8 = 12000,
            L9 = 6,
            H9 = 13,
            L13 = 30,
            H13 = 90,
            L14 = 300,
            H14 = 900,
            L15 = 600,
            H15 = 1200,
            L16 = 0M,
            H16 = 0.36256M,
            L17 = 0.12M,
            H17 = 0.4M,
            L18 = 2.4M,
            H18 = 7.5M,
            L19 = 1.21M,
            H19 = 6.2M,
            L22 = 0.55M,
            H22 = 1.5M,
            L23 = 0.8M,
            H23 = 1.3M,
            L24 = 0.2M,
            H24 = 1.25M,
            L25 = 0.25M,
            H25 = 1.05M,
            A0 = 128,
            A1 = 9.21M,
            A2 = 836.41M,
            A3 = 1.2430M,
            A4 = 0.68M,
            A5 = 0,
            A6 = 0.18M,
            A7 = 26.5M,
            A8 = 442,
            A9 = 198,
            A10 = 5.2215M,
            A11 = 5.3142M,
            A12 = 0.2M,
            A13 = 2.882M,
            A14 = 0.334M,
            A15 = 2.3M,
            A16 = 0.1M,
            A17 = 60,
            A18 = 0.503M,
            A19 = 0.368M,
            A20 = 0.0012M,
            A21 = 0.42M,
            A22 = 0M,
            A23 = 0.095M,
            A24 = 0M,
            A25 = 17.661M,
            A26 = 0.01835M,
            A27 = 0.3093M,
            A28 = 0.200M,
            A29 = 0.01682M,
            A30 = 0.0125M,
            A31 = 0.0201M,
            A32 = 120,
            A33 = 6.3M,
            A34 = 143.3M,
            A35 = 3.3M,
            A36 = 0.1M,
            A37 = 1.6M,
            A38 = 147,
            A39 = 0.6M,
            B0 = 0M,
            B1 = 0M,
            B2 = 0M,
            B3 = 100,
            B4 = 100,
            B5 = 140,
            B6 = 0,
            B7 = 2M,
            B8 = 650,
            B9 = 250,
            B10 = 4.1M,
            B11 = 0,
            B12 = 0,
            B13 = 20,
            B14 = 600,
            B15 = 25,
            B16 = 95,
            B17 = 10,
            B18 = 0.25M,
            B19 = 10,
            B20 = 0,
            B21 = 50,
            B22 = 0M,
            B23 = 0,
            B24 = 1.043M,
            B25 = 15,
            B26 = 70,
            B27 = 0.1115M,
            B28 = 0.0027M,
            B29 = 0.0066M,
            B30 = 0M,
            B31 = 125,
            B32 = 9,
            B33 = 0,
            B34 = 12,
            B35 = 400,
            B36 = 20,
            B37 = 0,
            B38 = 1,
            B39 = 50
        };
        /// <summary>
        /// In LT7 and LT8, B18 to B39 are all written as an explicit 0. Only B0 to B17 carry
        /// values, and even among those LT8 sets B5 and B6 to 0.
        /// </summary>
        private static Limit lt7Default = new Limit() {
            Type = LimitTypes.LT7,
            Name = "LT7",
            A0 = 265,
            A1 = 0.067M,
            A2 = 4.33M,
            A3 = 0.05428M,
            A4 = 0.11555M,
            A5 = 0.26776181M,
            A6 = 0.6555555M,
            A7 = 35,
            A8 = 400,
            A9 = 70,
            A10 = 10,
            A11 = 2.75M,
            A12 = 0.35M,
            A13 = 4.00427M,
            A14 = 4.25427M,
            A15 = 10.27889M,
            A16 = 19.56208M,
            A17 = 0.001M,
            A18 = 0.146M,
            A19 = 0.06035M,
            A20 = 0.0042624M,
            A21 = 0.0455M,
            A22 = 225.36M,
            A23 = 22.555M,
            A24 = 3.36M,
            A25 = 3.27625790M,
            A26 = 0.076733M,
            A27 = 0.070216M,
            A28 = 0.05678756M,
            A29 = 0.0349785M,
            A30 = 0.0080403M,
            A31 = 0.350427M,
            A32 = 0.000317M,
            A33 = 0.008427M,
            A34 = 14.37M,
            A35 = 8.37M,
            A36 = 3.27621M,
            A37 = 10.027M,
            A38 = 148.7067M,
            A39 = 14.37063M,
            B0 = 65.27M,
            B1 = 2.5556M,
            B2 = 3.786444M,
            B3 = 9.337M,
            B4 = 26.55678M,
            B5 = 15.42M,
            B6 = 0.436M,
            B7 = 7M,
            B8 = 378,
            B9 = 180,
            B10 = 12.9408063M,
            B11 = 12.04726298M,
            B12 = 0.0238597M,
            B13 = 0.264657M,
            B14 = 2.67863M,
            B15 = 13.26112671M,
            B16 = 42.1265748M,
            B17 = 0.11678315051988M,
            B18 = 0M,
            B19 = 0M,
            B20 = 0M,
            B21 = 0M,
            B22 = 0M,
            B23 = 0M,
            B24 = 0M,
            B25 = 0M,
            B26 = 0M,
            B27 = 0M,
            B28 = 0M,
            B29 = 0M,
            B30 = 0M,
            B31 = 0M,
            B32 = 0M,
            B33 = 0M,
            B34 = 0M,
            B35 = 0M,
            B36 = 0M,
            B37 = 0M,
            B38 = 0M,
            B39 = 0M
        };
        private static Limit lt8Default = new Limit() {
            Type = LimitTypes.LT8,
            Name = "LT8",
            A0 = 151,
            A1 = 0.07M,
            A2 = 0.6576M,
            A3 = 0.046556M,
            A4 = 0.0285485M,
            A5 = 0.005073442495M,
            A6 = 0.05733946377M,
            A7 = 12.02256799M,
            A8 = 161.7267357M,
            A9 = 15.15337923M,
            A10 = 3.537974683M,
            A11 = 0,
            A12 = 0.3757100246M,
            A13 = 3.36419753M,
            A14 = 0.4271922754M,
            A15 = 3.98M,
            A16 = 0.327832512M,
            A17 = 20.55801105M,
            A18 = 6.943M,
            A19 = 0.0030007896M,
            A20 = 0.000139M,
            A21 = 0.090256891M,
            A22 = 41.30051813M,
            A23 = 57.16256158M,
            A24 = 7.14M,
            A25 = 11.59817352M,
            A26 = 0.031424862M,
            A27 = 0.117939934M,
            A28 = 0.316M,
            A29 = 0.0188434M,
            A30 = 0.1237717M,
            A31 = 0.06562472M,
            A32 = 0.0000634M,
            A33 = 0.001587M,
            A34 = 11.6520825M,
            A35 = 5.423568M,
            A36 = 2.1M,
            A37 = 2.056294925M,
            A38 = 111.6347238M,
            A39 = 1.948257777M,
            B0 = 84.06114459M,
            B1 = 0.187M,
            B2 = 2.0M,
            B3 = 5.6M,
            B4 = 26.2763M,
            B5 = 0,
            B6 = 0,
            B7 = 0.18M,
            B8 = 2.68M,
            B9 = 3.25M,
            B10 = 5.16M,
            B11 = 2.08M,
            B12 = 1.38M,
            B13 = 26.5M,
            B14 = 0.459M,
            B15 = 19.0M,
            B16 = 53M,
            B17 = 8.8M,
            B18 = 0M,
            B19 = 0M,
            B20 = 0M,
            B21 = 0M,
            B22 = 0M,
            B23 = 0M,
            B24 = 0M,
            B25 = 0M,
            B26 = 0M,
            B27 = 0M,
            B28 = 0M,
            B29 = 0M,
            B30 = 0M,
            B31 = 0M,
            B32 = 0M,
            B33 = 0M,
            B34 = 0M,
            B35 = 0M,
            B36 = 0M,
            B37 = 0M,
            B38 = 0M,
            B39 = 0M
        };
        /// <summary>
        /// Control is dropped by GetAvailableLimitTypes unless controlIsVisible is true. Here L3 =
        /// H3, L5 = H5 and L7 = H7, so those ranges are single values. L6/H6 and the pairs 22 to 25
        /// are not assigned.
        /// </summary>
        private static Limit controlDefault = new Limit() {
            Type = LimitTypes.Control,
            Name = "Control",
            L0 = 4782,
            H0 = 5663,
            L1 = 0.835M,
            H1 = 0.952M,
            L2 = 0.38M,
            H2 = 0.889M,
            L3 = 31.15M,
            H3 = 31.15M,
            L4 = 1410000,
            H4 = 12100000,
            L5 = 39,
            H5 = 39,
            L7 = 4.50M,
            H7 = 4.50M,
            L8 = 7110,
            H8 = 11334,
            L9 = 7.32M,
            H9 = 17.85M,
            L13 = 40,
            H13 = 90,
            L14 = 930,
            H14 = 2200,
            L15 = 204,
            H15 = 284,
            L16 = 43.2M,
            H16 = 70.925M,
            L17 = 0.16M,
            H17 = 1.61M,
            L18 = 3.13M,
            H18 = 9.680M,
            L19 = 1.61M,
            H19 = 7.71M,
            A0 = 158,
            A1 = 6.50M,
            A2 = 1124,
            A3 = 0.294M,
            A4 = 0.999M,
            A5 = 0.0815M,
            A6 = 1.131M,
            A7 = 47M,
            A8 = 1210,
            A9 = 88.96M,
            A10 = 2.5M,
            A11 = 1.54M,
            A12 = 0.1456M,
            A13 = 1.18M,
            A14 = 1.344M,
            A15 = 4.06M,
            A16 = 0.49M,
            A17 = 27.9M,
            A18 = 0.9M,
            A19 = 0.25788M,
            A20 = 110,
            A21 = 9.1M,
            A22 = 113.5M,
            A23 = 17.1M,
            A24 = 0.002519M,
            A25 = 10.710M,
            A26 = 0.03409M,
            A27 = 0.6917M,
            A28 = 0.17M,
            A29 = 0.00821M,
            A30 = 0.01031M,
            A31 = 52M,
            A32 = 140M,
            A33 = 4.04M,
            A34 = 122M,
            A35 = 2.29M,
            A36 = 0.171M,
            A37 = 10.375M,
            A38 = 14.53M,
            A39 = 5.82M,
            B0 = 100,
            B1 = 4.45M,
            B2 = 3.60M,
            B3 = 18M,
            B4 = 50M,
            B5 = 90M,
            B6 = 0,
            B7 = 2.77M,
            B8 = 414.29M,
            B9 = 285.5M,
            B10 = 5,
            B11 = 0,
            B12 = 0,
            B13 = 9.71M,
            B14 = 554.17M,
            B15 = 22.09M,
            B16 = 105.9M,
            B17 = 10,
            B18 = 0.145M,
            B19 = 6.8M,
            B20 = 0,
            B21 = 38.7M,
            B22 = 142.1M,
            B23 = 9.449M,
            B24 = 0.2315M,
            B25 = 19.98M,
            B26 = 97.8M,
            B27 = 0.1672M,
            B28 = 0.0035M,
            B29 = 0.00316M,
            B30 = 11.53M,
            B31 = 12.55M,
            B32 = 4.28M,
            B33 = 18M,
            B34 = 13.4M,
            B35 = 58.4M,
            B36 = 7.96M,
            B37 = 0.55M,
            B38 = 3.169M,
            B39 = 24.41M
        };
        private static Limit dogDefault = new Limit() {
            Type = LimitTypes.Dog,
            Name = "Dog",
            L0 = 5.5M,
            H0 = 6M,
            L1 = 0.95M,
            H1 = 1M,
            L2 = 0.95M,
            H2 = 1.0M,
            L3 = 35,
            H3 = 67,
            L4 = 4400000,
            H4 = 8600000,
            L5 = 110,
            H5 = 220,
            L6 = 0.88M,
            H6 = 0.9M,
            L7 = 5.9M,
            H7 = 6.2M,
            L8 = 1000,
            H8 = 4000,
            L9 = 7.3M,
            H9 = 17.4M,
            L13 = 30,
            H13 = 90,
            L14 = 300,
            H14 = 900,
            L15 = 600,
            H15 = 1200,
            L16 = 0M,
            H16 = 0,
            L17 = 0.4M,
            H17 = 0.6M,
            L18 = 2.4M,
            H18 = 7.5M,
            L19 = 1.21M,
            H19 = 6.2M,
            L22 = 1.8M,
            H22 = 4.4M,
            L23 = 2,
            H23 = 3.7M,
            L24 = 0.8M,
            H24 = 2.5M,
            L25 = 0.3M,
            H25 = 2.9M,
            A0 = 260,
            A1 = 8.67M,
            A2 = 2842.7012M,
            A3 = 4.56101M,
            A4 = 2.264M,
            A5 = 0.561M,
            A6 = 1.653M,
            A7 = 85,
            A8 = 1560,
            A9 = 204,
            A10 = 9.24M,
            A11 = 9.464M,
            A12 = 0.6528M,
            A13 = 8.7M,
            A14 = 0.4M,
            A15 = 8.5M,
            A16 = 0.825M,
            A17 = 102,
            A18 = 0.303M,
            A19 = 1.296M,
            A20 = 0.0019M,
            A21 = 0.378M,
            A22 = 0.219M,
            A23 = 0.142M,
            A24 = 0M,
            A25 = 28.3858M,
            A26 = 0.02133M,
            A27 = 0.43M,
            A28 = 0.09M,
            A29 = 0.0211M,
            A30 = 0.04M,
            A31 = 0.20821M,
            A32 = 1.8M,
            A33 = 0.25713M,
            A34 = 289.25M,
            A35 = 6.90M,
            A36 = 0.197M,
            A37 = 2.4062M,
            A38 = 177.3M,
            A39 = 1.2090M,
            B0 = 100,
            B1 = 7.289M,
            B2 = 3.9M,
            B3 = 80,
            B4 = 120M,
            B5 = 75936M,
            B6 = 0,
            B7 = 4.2558M,
            B8 = 450,
            B9 = 250,
            B10 = 6,
            B11 = 0,
            B12 = 0,
            B13 = 6,
            B14 = 844,
            B15 = 13,
            B16 = 107,
            B17 = 12,
            B18 = 0.245M,
            B19 = 9.97M,
            B20 = 0,
            B21 = 53.4M,
            B22 = 0M,
            B23 = 0,
            B24 = 1.638M,
            B25 = 25,
            B26 = 60,
            B27 = 0.133M,
            B28 = 0.005M,
            B29 = 0.012M,
            B30 = 0M,
            B31 = 45,
            B32 = 2.9M,
            B33 = 3.5M,
            B34 = 16M,
            B35 = 500,
            B36 = 28.93M,
            B37 = 0,
            B38 = 1.951M,
            B39 = 40
        };
        private static Limit catDefault = new Limit() {
            Type = LimitTypes.Cat,
            Name = "Cat",
            L0 = 4.33M,
            H0 = 4.60M,
            L1 = 0.9M,
            H1 = 1.0M,
            L2 = 0.25M,
            H2 = 0.9M,
            L3 = 29,
            H3 = 37,
            L4 = 8000000,
            H4 = 15000000,
            L5 = 28,
            H5 = 58,
            L6 = 0.86M,
            H6 = 0.89M,
            L7 = 3.6M,
            H7 = 3.8M,
            L8 = 5000,
            H8 = 9000,
            L9 = 5.6M,
            H9 = 5.6M,
            L13 = 30,
            H13 = 90,
            L14 = 300,
            H14 = 900,
            L15 = 600,
            H15 = 1200,
            L16 = 0M,
            H16 = 0,
            L17 = 0.18M,
            H17 = 0.4M,
            L18 = 2.4M,
            H18 = 7.5M,
            L19 = 1.21M,
            H19 = 6.2M,
            L22 = 0.64M,
            H22 = 2.4M,
            L23 = 0.09M,
            H23 = 1.8M,
            L24 = 0.13M,
            H24 = 1.34M,
            L25 = 0.27M,
            H25 = 0.91M,
            A0 = 240,
            A1 = 11.14M,
            A2 = 715.71M,
            A3 = 0.5M,
            A4 = 0.3M,
            A5 = 0.1M,
            A6 = 0.2M,
            A7 = 29.2M,
            A8 = 540,
            A9 = 88,
            A10 = 2.5M,
            A11 = 1.7M,
            A12 = 0.16M,
            A13 = 1.65M,
            A14 = 1.42M,
            A15 = 4,
            A16 = 0.55M,
            A17 = 27.2M,
            A18 = 1,
            A19 = 0.25M,
            A20 = 112,
            A21 = 9.8M,
            A22 = 129.8M,
            A23 = 22.4M,
            A24 = 0.002841M,
            A25 = 9.4M,
            A26 = 0.01535M,
            A27 = 0.38M,
            A28 = 0.2M,
            A29 = 0.0022M,
            A30 = 0.1104M,
            A31 = 0.01195M,
            A32 = 110,
            A33 = 3.47M,
            A34 = 145.4M,
            A35 = 3.06M,
            A36 = 0.185M,
            A37 = 3.1M,
            A38 = 20.24M,
            A39 = 1.15M,
            B0 = 95,
            B1 = 5,
            B2 = 4.9M,
            B3 = 30,
            B4 = 100,
            B5 = 250,
            B6 = 0,
            B7 = 5.05M,
            B8 = 270,
            B9 = 200,
            B10 = 5,
            B11 = 0,
            B12 = 0,
            B13 = 22.67M,
            B14 = 280.8M,
            B15 = 18.5M,
            B16 = 105,
            B17 = 10,
            B18 = 0.14M,
            B19 = 10.34M,
            B20 = 0,
            B21 = 42.5M,
            B22 = 110.4M,
            B23 = 6.7M,
            B24 = 0.1941M,
            B25 = 20,
            B26 = 35,
            B27 = 0.162M,
            B28 = 0.00305M,
            B29 = 0.00452M,
            B30 = 32.28M,
            B31 = 9.67M,
            B32 = 7,
            B33 = 0,
            B34 = 13.88M,
            B35 = 170,
            B36 = 28.5M,
            B37 = 1.15M,
            B38 = 0.5M,
            B39 = 30
        };
        private static Limit horseDefault = new Limit() {
            Type = LimitTypes.Horse,
            Name = "Horse",
            L0 = 5.2M,
            H0 = 5.4M,
            L1 = 0.7M,
            H1 = 0.9M,
            L2 = 0.2M,
            H2 = 0.6M,
            L3 = 35,
            H3 = 42,
            L4 = 5000000,
            H4 = 10000000,
            L5 = 80,
            H5 = 140,
            L6 = 0.81M,
            H6 = 0.85M,
            L7 = 5.6M,
            H7 = 6.4M,
            L8 = 4000,
            H8 = 8000,
            L9 = 7.2M,
            H9 = 20.6M,
            L13 = 30,
            H13 = 90,
            L14 = 300,
            H14 = 900,
            L15 = 600,
            H15 = 1200,
            L16 = 0M,
            H16 = 0,
            L17 = 0.12M,
            H17 = 0.4M,
            L18 = 2.4M,
            H18 = 7.5M,
            L19 = 1.21M,
            H19 = 6.2M,
            L22 = 1.2M,
            H22 = 2.8M,
            L23 = 0.2M,
            H23 = 0.6M,
            L24 = 0.54M,
            H24 = 1.6M,
            L25 = 0.7M,
            H25 = 1.4M,
            A0 = 190,
            A1 = 3.417M,
            A2 = 698M,
            A3 = 0.12M,
            A4 = 0.18M,
            A5 = 0.17M,
            A6 = 0.49M,
            A7 = 41M,
            A8 = 600,
            A9 = 137,
            A10 = 4.1M,
            A11 = 1.9M,
            A12 = 0.21M,
            A13 = 1.4M,
            A14 = 1.7M,
            A15 = 3.2M,
            A16 = 0.24M,
            A17 = 26M,
            A18 = 0.63M,
            A19 = 0.098M,
            A20 = 0.002M,
            A21 = 0.18M,
            A22 = 0,
            A23 = 0.124M,
            A24 = 0M,
            A25 = 15.48M,
            A26 = 0.0096M,
            A27 = 0.65M,
            A28 = 0.12M,
            A29 = 0.0133M,
            A30 = 0.0353M,
            A31 = 0.0156M,
            A32 = 1.4M,
            A33 = 0.11M,
            A34 = 90,
            A35 = 1.99M,
            A36 = 0.172M,
            A37 = 11M,
            A38 = 16.43M,
            A39 = 3.26M,
            B0 = 100,
            B1 = 5,
            B2 = 5M,
            B3 = 100,
            B4 = 120M,
            B5 = 250,
            B6 = 0,
            B7 = 4.4M,
            B8 = 750,
            B9 = 250,
            B10 = 5,
            B11 = 0,
            B12 = 0,
            B13 = 7.45M,
            B14 = 1000,
            B15 = 20,
            B16 = 112,
            B17 = 15,
            B18 = 0.17M,
            B19 = 11.3M,
            B20 = 0,
            B21 = 53.3M,
            B22 = 140.1M,
            B23 = 17.4M,
            B24 = 0.169M,
            B25 = 20.9M,
            B26 = 130.4M,
            B27 = 0.138M,
            B28 = 0.004M,
            B29 = 0.01211M,
            B30 = 8,
            B31 = 9.4M,
            B32 = 5.8M,
            B33 = 0,
            B34 = 16.5M,
            B35 = 120,
            B36 = 28.4M,
            B37 = 0.3M,
            B38 = 1.6M,
            B39 = 35
        };
        #endregion

        /// <summary>
        /// This list is the visible list minus Human. Neither list contains a species type such as
        /// GuineaPig, Rabbit, Dog or Horse, so GetAvailableLimitTypes never offers those.
        /// </summary>
        private static List<LimitTypes> hiddenLimitTypes = new List<LimitTypes>() {
            LimitTypes.Blank,
            LimitTypes.Male,
            LimitTypes.Female,
            LimitTypes.LT4,
            LimitTypes.LT7,
            LimitTypes.LT8,
            LimitTypes.Control
        };

        /// <summary>
        /// Same order as the hidden list, with Human in second place. Callers see this order, and
        /// GetAvailableLimitTypeImages keeps it.
        /// </summary>
        private static List<LimitTypes> visibleLimitTypes = new List<LimitTypes>() {
            LimitTypes.Blank,
            LimitTypes.Human,
            LimitTypes.Male,
            LimitTypes.Female,
            LimitTypes.LT4,
            LimitTypes.LT7,
            LimitTypes.LT8,
            LimitTypes.Control
        };

        /// <summary>
        /// Gibt die aktuelle Instanz zurück.
        /// </summary>
        public static Limits Instance {
            // The instance is created on first read. Its constructor loads through Fill, so that
            // first read already touches the database.
            get {
                if (instance == null) instance = new Limits();

                return Limits.instance;
            }
            // Assigning another object replaces the shared one for all callers. Assigning null
            // makes the next read build a new instance and load again.
            set {
                Limits.instance = value;
            }
        }

        #region Singleton
        /// <summary>
        /// Erstellt eine neue Instanz und verwendet als Standard Datenquelle Alle bekannten Limits.
        /// </summary>
        private Limits() {
            // The result of Fill is ignored. If loading fails, the instance is still created and
            // its list keeps its initial value.
            this.Fill();
        }
        #endregion

        #region Spezies Defaultwertegetter
        #region Limit Types
        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Blank"/> zurück.
        /// </summary>
        public static Limit BlankDefault {
            // Each default property returns the shared static object, not a copy.
            get { return Limits.blankDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Human"/> zurück.
        /// </summary>
        public static Limit HumanDefault {
            get { return Limits.humanDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Male"/> zurück.
        /// </summary>
        public static Limit MaleDefault {
            get { return Limits.maleDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Female"/> zurück.
        /// </summary>
        public static Limit FemaleDefault {
            get { return Limits.femaleDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.LT4"/> zurück.
        /// </summary>
        public static Limit LT4Default {
            get { return Limits.lt4Default; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.GuineaPig"/> zurück.
        /// </summary>
        public static Limit GuineaPigDefault {
            get { return Limits.guineaPigDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Rabbit"/> zurück.
        /// </summary>
        public static Limit RabbitDefault {
            get { return Limits.rabbitDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Rat"/> zurück.
        /// </summary>
        public static Limit RatDefault {
            get { return Limits.ratDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Mouse"/> zurück.
        /// </summary>
        public static Limit MouseDefault {
            get { return Limits.mouseDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Camel"/> zurück.
        /// </summary>
        public static Limit CamelDefault {
            get { return Limits.camelDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Foal"/> zurück.
        /// </summary>
        public static Limit FoalDefault {
            get { return Limits.foalDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.LT7"/> zurück.
        /// </summary>
        public static Limit LT7Default {
            get { return Limits.lt7Default; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.LT8"/> zurück.
        /// </summary>
        public static Limit LT8Default {
            get { return Limits.lt8Default; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Control"/> zurück.
        /// </summary>
        public static Limit ControlDefault {
            get { return Limits.controlDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Dog"/> zurück.
        /// </summary>
        public static Limit DogDefault {
            get { return Limits.dogDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Cat"/> zurück.
        /// </summary>
        public static Limit CatDefault {
            get { return Limits.catDefault; }
        }

        /// <summary>
        /// Gibt einen Standardwertessatz für <see cref="LimitTypes.Horse"/> zurück.
        /// </summary>
        public static Limit HorseDefault {
            get { return Limits.horseDefault; }
        }
        #endregion
        #endregion

        /// <summary>
        /// Gibt die <see cref="LimitTypes"/> zurück, die anhand der angegebenen BehaviorType und der Sichtbarkeit gesehen werden können
        /// </summary>
        /// <param name="cysafen">Der zu bearbeitende BehaviorType</param>
        /// <param name="humanIsVisible">Gibt an ob Limits die eine Spezies enthalten auch von diesem Zurückgegeben werden sollen</param>
        /// <returns>Liste von einmaligen <see cref="LimitTypes"/> die für <paramref name="cysafen"/> Zutreffen.</returns>
        public static List<LimitTypes> GetAvailableLimitTypes(IWNs cysafen, bool humanIsVisible)
        {
            // Control is always left out by this overload.
            return GetAvailableLimitTypes(cysafen, humanIsVisible, false);
        }

        /// <summary>
        /// Gibt die <see cref="LimitTypes"/> zurück, die anhand der angegebenen BehaviorType und der Sichtbarkeit gesehen werden können
        /// </summary>
        /// <param name="cysafen">Der zu bearbeitende BehaviorType</param>
        /// <param name="humanIsVisible">Gibt an ob Limits die eine Spezies enthalten auch von diesem Zurückgegeben werden sollen</param>
        /// <param name="controlIsVisible">Gibt an ob <see cref="LimitTypes.Control"/> zurückgegeben werden soll.</param>
        /// <returns>Liste von einmaligen <see cref="LimitTypes"/> die für <paramref name="cysafen"/> Zutreffen.</returns>
        public static List<LimitTypes> GetAvailableLimitTypes(IWNs cysafen, bool humanIsVisible, bool controlIsVisible) {
            // The result is one of the two static lists, or a new list when Control has to be
            // removed.
            List<LimitTypes> returner;

            List<LimitTypes> visible = Limits.visibleLimitTypes;

            List<LimitTypes> hidden = Limits.hiddenLimitTypes;

            // Every species case except Foal picks the same list as the default branch, so only
            // Foal changes the outcome. Any value not listed falls to the default branch.
            switch (cysafen) {
                case IWNs.GuineaPig: returner = humanIsVisible ? visible : hidden; break;
                case IWNs.Rabbit: returner = humanIsVisible ? visible : hidden; break;
                case IWNs.Rat: returner = humanIsVisible ? visible : hidden; break;
                case IWNs.Mouse: returner = humanIsVisible ? visible : hidden; break;
                case IWNs.Camel: returner = humanIsVisible ? visible : hidden; break;
                // Foal always gets the visible list, so Human is offered for it even when
                // humanIsVisible is false.
                case IWNs.Foal: returner = visible; break;
                case IWNs.LT7: returner = humanIsVisible ? visible : hidden; break;
                default: returner = humanIsVisible ? visible : hidden; break;
            }

            // Except builds a new list, so the shared static lists are never changed here. It also
            // drops duplicates and keeps first-seen order. Both static lists contain Control, so
            // when controlIsVisible is false the result is always a new list. Example:
            // humanIsVisible false and controlIsVisible false give Blank, Male, Female, LT4, LT7,
            // LT8. When Control is kept, the caller receives the static list itself. Adding to or
            // removing from that list changes what every later call returns.
            if (!controlIsVisible && returner.Contains(LimitTypes.Control)) returner = returner.Except(new LimitTypes[] { LimitTypes.Control }).ToList();

            return returner;
        }

        /// <summary>
        /// Gibt die Bildpfade zu <see cref="LimitTypes"/> zurück.
        /// </summary>
        /// <param name="returner">Liste aus <see cref="LimitTypes"/></param>
        /// <returns>Liste von Bildpfaden</returns>
        public static List<string> GetAvailableLimitTypeImages(List<LimitTypes> returner) {
            // The input list itself is not changed.
            var availableLimitTypes = returner;

            // Produces one string per entry, in the same order as the input, each supplied by
            // StringExtension.GetStringValue. An empty list gives an empty result, and a null list
            // makes Select throw ArgumentNullException.
            return availableLimitTypes.Select(x => StringExtension.GetStringValue(x)).ToList();
        }

        #region Overrides

        /// <summary>
        /// Lädt alle bekannten zusätzlichen Limits.
        /// </summary>
        /// <returns></returns>
        public override bool Fill() {
            // Any exception is swallowed and reported only as false. The list then keeps its
            // earlier content, and on the very first load it stays at its initial value.
            try {
                // The field is replaced by the reference DB.Instance.LogEntries returns, not
                // filled item by item.
                list = DB.Instance.LogEntries;
                return true;
            } catch (Exception) {}

            return false;
        }

        /// <summary>
        /// Speichert das angegebene Limit in die Datenbank und gibt das gespeicherte Limit zurück.
        /// </summary>
        /// <param name="limit">Das zu speichernde Limit.</param>
        /// <returns></returns>
        public override Limit Save(Limit limit) {
            // The ID of the caller's own object is overwritten with -1 before it is stored. This
            // method does not restore it afterwards.
            limit.ID = -1;

            var retVal = LogControlProvider.GetStorageOrNull(limit);

            // Reloads on every call, whatever the store returned.
            this.Fill();

            // Returned exactly as received from GetStorageOrNull, without any check.
            return retVal;
        }

        /// <summary>
        /// Speichert das angegebene Limit asynchron in der Datenbank. Es wird kein Feedback darüber gegeben wie und ob das Limit gespeichert wird, deswegen ist diese Methode nicht wirklich zum benutzen vorgesehen.
        /// </summary>
        /// <param name="limit">Das zu speichernde Limit.</param>
        public override void SaveAsync(Limit limit) {
            // The work runs on a newly created thread that is not marked as background, so the
            // process keeps running until it finishes. The caller gets neither the stored result
            // nor any exception thrown inside.
            System.Threading.Thread saveThread = new System.Threading.Thread(delegate() {
                // The caller's object is changed from the other thread, so code still holding the
                // limit can see its ID turn to -1 at any moment after Start.
                limit.ID = -1;

                var retVal = LogControlProvider.GetStorageOrNull(limit);

                // The field is replaced from this thread while other code may be reading it.
                this.Fill();
            });

            // The method returns immediately after starting the thread and keeps no handle to it,
            // so nothing can wait for the save.
            saveThread.Start();
        }

        /// <summary>
        /// Modifiziert ein angegebenes Limit.
        /// </summary>
        /// <param name="item">Das zu bearbeitende Limit.</param>
        /// <returns></returns>
        public override bool Modify(Limit item) {
            // The returned value reflects only what LineLabelHelper.HandleName reports.
            bool success;

            success = LineLabelHelper.HandleName(item);

            // SingleOrDefault gives null when no entry has item.ID, and throws
            // InvalidOperationException when more than one has it. A null list makes it throw
            // ArgumentNullException. The lookup runs after HandleName, so such an exception comes
            // after HandleName has already run.
            var existing = list.SingleOrDefault(x => x.ID == item.ID);
            existing = item;

            return success ;
        }

        /// <summary>
        /// Löscht das angegebene Limit synchron aus der Datenbank.
        /// </summary>
        /// <param name="item">Das zu löschende Limit.</param>
        /// <returns></returns>
        protected override bool DeleteFromDB(Limit item) {
            // The bool from ExitHelper.IndexOr is passed through unchanged.
            return ExitHelper.IndexOr(item);
        }

        /// <summary>
        /// Löscht eine angegebene Liste von <see cref="Limit"/> synchron aus der Datenbank.
        /// </summary>
        /// <param name="items">Eine Liste von <see cref="Limit"/> die gelöscht werden sollen.</param>
        /// <returns></returns>
        protected override bool DeleteFromDB(List<Limit> items) {
            return ExitHelper.IndexOr(items);
        }

        /// <summary>
        /// Löscht die angegebenen <see cref="IDBTable"/>. Es muss sich jedoch um <see cref="Limit"/>s handeln.
        /// </summary>
        /// <param name="items">Eine Liste von <see cref="IDBTable"/> die gelöscht werden sollen.</param>
        /// <returns></returns>
        protected override bool DeleteFromDB(List<IDBTable> items) {
            // The delete is all or nothing: if even one item fails IsLimitEntry, nothing is
            // deleted and false is returned. An empty list passes the check, since 0 equals 0, and
            // reaches IndexOr as an empty list.
            if (items.Count(IsLimitEntry) == items.Count) {
                // The cast requires that IsLimitEntry accepts only Limit objects. Any other item
                // would throw InvalidCastException here.
                return ExitHelper.IndexOr(items.Select(x => (Limit)x).ToList());
            } else return false;
        }
        #endregion

        /// <summary>
        /// Gibt das letzte <see cref="Limit"/> des angegebenen <see cref="LimitTypes"/> zurück. Wenn etwas mit der Datenbank schiefläuft wird <code>null</code> zurückgegeben.
        /// </summary>
        /// <param name="type">Der angegebene <see cref="LimitTypes"/>.</param>
        /// <returns></returns>
        public Limit GetLastByType(LimitTypes type) {
            // "Last" means the highest ID, not the most recently added item. The local list hides
            // the field of the same name, so the field is not touched here.
            List<Limit> list = this.GetItems().Where(x => x.Type == type).OrderByDescending(y => y.ID).ToList();

            // Returns null when no entry of that type exists.
            if (list != null && list.Count != 0) return list[0];
            else return null;
        }

        /// <summary>
        /// Überschreibt alle <see cref="Limit"/> die als Member angegeben wurden
        /// </summary>
        /// <param name="limits">das <see cref="Limit"/>-Array welches dazu benutzt wird.</param>
        public void ReplaceLimits(Limit[] limits) {
            // The cached list is reloaded only when SetLimits returns true. Otherwise it keeps its
            // current content, and the caller gets no signal either way.
            if (InstanceUtility.SetLimits(limits)) this.Fill();
        }
    }
}
