/*
 * Holds 457 text entries packed end to end in one byte array and hands each one out through its
 * own numbered accessor. The static constructor fills EncodedData and then, in the same pass that
 * runs before any accessor can execute, XORs every byte with a value derived from its position,
 * leaving plain UTF-8 bytes in place. Each GetStringNNN passes a fixed slot number, byte offset
 * and byte count to Decode, which turns that slice into a string and stores it in DecodedStrings.
 * Later calls for the same slot find the stored string and skip the conversion. No entry is
 * located by searching: the offsets and counts written into the accessors are the only map of the
 * array.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Localization
{
    /// <summary>
    /// Used only through static members. The class declares no instance fields, so the Auto layout
    /// and CharSet settings on the attribute have no fields to arrange.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        /// <summary>
        /// After the static constructor finishes, this array holds the UTF-8 bytes of all entries
        /// back to back. It is addressed only by the (offset, count) pairs written into the
        /// accessors. The XOR pass rewrites the array in place, so each entry keeps its byte
        /// positions from before the pass to after it.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// Lazy cache with one slot per accessor, sized to 457 in the static constructor. A null
        /// slot means that entry has not been decoded yet. Any string stored here, including an
        /// empty one, is non-null, so the ?? test in the accessors treats the slot as filled from
        /// then on.
        /// </summary>
        internal static string[] DecodedStrings;

        /// <summary>
        /// Converts count bytes starting at offset into a string and caches it under index. The
        /// method does not check that index, offset and count belong together; each accessor
        /// supplies all three as literals. count is measured in bytes, not characters. If offset +
        /// count ran past the end of EncodedData, Encoding.GetString would throw
        /// ArgumentOutOfRangeException. An index of 457 or more would throw
        /// IndexOutOfRangeException on the store.
        /// </summary>
        private static string Decode(int index, int offset, int count)
        {
            // Encoding.UTF8 replaces malformed byte sequences with U+FFFD instead of throwing. The
            // resulting string can be shorter than count: a character stored as a 3-byte sequence
            // adds 3 to count but only 1 to the string's Length.
            string value = Encoding.UTF8.GetString(EncodedData, offset, count);
            // The string is stored before it is returned, so the next call through the same
            // accessor finds a non-null slot and never reaches Decode. Removing this line would
            // leave every call re-decoding.
            DecodedStrings[index] = value;
            // Returns the same reference that was just cached, so the first call and later cached
            // calls hand back the identical string object.
            return value;
        }

        /// <summary>
        /// The ?? operator is the whole cache check: a null slot sends the call to Decode, and a
        /// filled slot is returned directly. Entry 0 covers bytes 0 through 60 (offset 0, count
        /// 61), so the byte after it is 61.
        /// </summary>
        public static string GetString000()
        {
            return DecodedStrings[0] ?? Decode(0, 0, 61);
        }

        /// <summary>
        /// The offset is 61 because entry 0 ends there (0 + 61). The three bytes read are positions
        /// 61, 62 and 63, so entry 2 starts at 64.
        /// </summary>
        public static string GetString001()
        {
            return DecodedStrings[1] ?? Decode(1, 61, 3);
        }

        /// <summary>
        /// Starts at 64 = 61 + 3, right after entry 1. It reads 25 bytes, ending at 88, and entry 3
        /// begins at 89.
        /// </summary>
        public static string GetString002()
        {
            return DecodedStrings[2] ?? Decode(2, 64, 25);
        }

        /// <summary>
        /// A 127-byte slice, positions 89 through 215. 89 + 127 = 216 is the offset entry 4 uses.
        /// </summary>
        public static string GetString003()
        {
            return DecodedStrings[3] ?? Decode(3, 89, 127);
        }

        /// <summary>
        /// Covers positions 216 through 260. This range crosses position 256, where the XOR pattern
        /// applied in the static constructor starts over: position 256 was unmasked with 170, the
        /// same value as position 0.
        /// </summary>
        public static string GetString004()
        {
            return DecodedStrings[4] ?? Decode(4, 216, 45);
        }

        public static string GetString005()
        {
            return DecodedStrings[5] ?? Decode(5, 261, 54);
        }

        public static string GetString006()
        {
            return DecodedStrings[6] ?? Decode(6, 315, 42);
        }

        /// <summary>
        /// A 105-byte slice, 357 through 461. 357 + 105 = 462 is where entry 8 starts.
        /// </summary>
        public static string GetString007()
        {
            return DecodedStrings[7] ?? Decode(7, 357, 105);
        }

        /// <summary>
        /// Entries 8 and 9 both read 10 bytes, but from different places: 462 to 471 here and 472
        /// to 481 in GetString009. Equal counts do not link the two, because each accessor has its
        /// own cache slot.
        /// </summary>
        public static string GetString008()
        {
            return DecodedStrings[8] ?? Decode(8, 462, 10);
        }

        public static string GetString009()
        {
            return DecodedStrings[9] ?? Decode(9, 472, 10);
        }

        public static string GetString010()
        {
            return DecodedStrings[10] ?? Decode(10, 482, 7);
        }

        public static string GetString011()
        {
            return DecodedStrings[11] ?? Decode(11, 489, 6);
        }

        public static string GetString012()
        {
            return DecodedStrings[12] ?? Decode(12, 495, 13);
        }

        public static string GetString013()
        {
            return DecodedStrings[13] ?? Decode(13, 508, 19);
        }

        /// <summary>
        /// Reads positions 527 through 530. 527 + 4 = 531 is the offset shared by both entry 15 and
        /// entry 16.
        /// </summary>
        public static string GetString014()
        {
            return DecodedStrings[14] ?? Decode(14, 527, 4);
        }

        /// <summary>
        /// The count of 0 makes Encoding.GetString return an empty string without reading any byte,
        /// so offset 531 is never touched. The empty string is non-null, so slot 15 counts as
        /// filled after the first call, and later calls return it without calling Decode.
        /// </summary>
        public static string GetString015()
        {
            return DecodedStrings[15] ?? Decode(15, 531, 0);
        }

        /// <summary>
        /// Starts at 531, the same offset as entry 15, because a zero-length entry takes up no
        /// bytes. Its 106 bytes run from 531 to 636, and 531 + 106 = 637 is entry 17's offset.
        /// </summary>
        public static string GetString016()
        {
            return DecodedStrings[16] ?? Decode(16, 531, 106);
        }

        public static string GetString017()
        {
            return DecodedStrings[17] ?? Decode(17, 637, 5);
        }

        public static string GetString018()
        {
            return DecodedStrings[18] ?? Decode(18, 642, 48);
        }

        public static string GetString019()
        {
            return DecodedStrings[19] ?? Decode(19, 690, 30);
        }

        public static string GetString020()
        {
            return DecodedStrings[20] ?? Decode(20, 720, 48);
        }

        public static string GetString021()
        {
            return DecodedStrings[21] ?? Decode(21, 768, 38);
        }

        public static string GetString022()
        {
            return DecodedStrings[22] ?? Decode(22, 806, 51);
        }

        public static string GetString023()
        {
            return DecodedStrings[23] ?? Decode(23, 857, 8);
        }

        public static string GetString024()
        {
            return DecodedStrings[24] ?? Decode(24, 865, 5);
        }

        public static string GetString025()
        {
            return DecodedStrings[25] ?? Decode(25, 870, 11);
        }

        /// <summary>
        /// A one-byte entry at position 881. A single byte forms a complete UTF-8 character only
        /// when it is below 0x80. A lone byte of 0x80 or above would come out as U+FFFD. Entry 27
        /// starts at 882 = 881 + 1.
        /// </summary>
        public static string GetString026()
        {
            return DecodedStrings[26] ?? Decode(26, 881, 1);
        }

        public static string GetString027()
        {
            return DecodedStrings[27] ?? Decode(27, 882, 16);
        }

        public static string GetString028()
        {
            return DecodedStrings[28] ?? Decode(28, 898, 10);
        }

        public static string GetString029()
        {
            return DecodedStrings[29] ?? Decode(29, 908, 31);
        }

        public static string GetString030()
        {
            return DecodedStrings[30] ?? Decode(30, 939, 11);
        }

        public static string GetString031()
        {
            return DecodedStrings[31] ?? Decode(31, 950, 11);
        }

        public static string GetString032()
        {
            return DecodedStrings[32] ?? Decode(32, 961, 7);
        }

        public static string GetString033()
        {
            return DecodedStrings[33] ?? Decode(33, 968, 33);
        }

        public static string GetString034()
        {
            return DecodedStrings[34] ?? Decode(34, 1001, 4);
        }

        public static string GetString035()
        {
            return DecodedStrings[35] ?? Decode(35, 1005, 26);
        }

        public static string GetString036()
        {
            return DecodedStrings[36] ?? Decode(36, 1031, 14);
        }

        public static string GetString037()
        {
            return DecodedStrings[37] ?? Decode(37, 1045, 16);
        }

        public static string GetString038()
        {
            return DecodedStrings[38] ?? Decode(38, 1061, 9);
        }

        public static string GetString039()
        {
            return DecodedStrings[39] ?? Decode(39, 1070, 6);
        }

        public static string GetString040()
        {
            return DecodedStrings[40] ?? Decode(40, 1076, 42);
        }

        public static string GetString041()
        {
            return DecodedStrings[41] ?? Decode(41, 1118, 16);
        }

        /// <summary>
        /// A three-byte entry at positions 1134 through 1136. 1134 + 3 = 1137 is entry 43's offset.
        /// </summary>
        public static string GetString042()
        {
            return DecodedStrings[42] ?? Decode(42, 1134, 3);
        }

        public static string GetString043()
        {
            return DecodedStrings[43] ?? Decode(43, 1137, 9);
        }

        public static string GetString044()
        {
            return DecodedStrings[44] ?? Decode(44, 1146, 6);
        }

        public static string GetString045()
        {
            return DecodedStrings[45] ?? Decode(45, 1152, 10);
        }

        public static string GetString046()
        {
            return DecodedStrings[46] ?? Decode(46, 1162, 7);
        }

        public static string GetString047()
        {
            return DecodedStrings[47] ?? Decode(47, 1169, 10);
        }

        public static string GetString048()
        {
            return DecodedStrings[48] ?? Decode(48, 1179, 3);
        }

        public static string GetString049()
        {
            return DecodedStrings[49] ?? Decode(49, 1182, 4);
        }

        public static string GetString050()
        {
            return DecodedStrings[50] ?? Decode(50, 1186, 40);
        }

        public static string GetString051()
        {
            return DecodedStrings[51] ?? Decode(51, 1226, 42);
        }

        public static string GetString052()
        {
            return DecodedStrings[52] ?? Decode(52, 1268, 4);
        }

        public static string GetString053()
        {
            return DecodedStrings[53] ?? Decode(53, 1272, 35);
        }

        /// <summary>
        /// A one-byte slice at position 1307. Entry 55 continues at 1308.
        /// </summary>
        public static string GetString054()
        {
            return DecodedStrings[54] ?? Decode(54, 1307, 1);
        }

        public static string GetString055()
        {
            return DecodedStrings[55] ?? Decode(55, 1308, 42);
        }

        public static string GetString056()
        {
            return DecodedStrings[56] ?? Decode(56, 1350, 7);
        }

        public static string GetString057()
        {
            return DecodedStrings[57] ?? Decode(57, 1357, 24);
        }

        public static string GetString058()
        {
            return DecodedStrings[58] ?? Decode(58, 1381, 7);
        }

        public static string GetString059()
        {
            return DecodedStrings[59] ?? Decode(59, 1388, 15);
        }

        public static string GetString060()
        {
            return DecodedStrings[60] ?? Decode(60, 1403, 11);
        }

        public static string GetString061()
        {
            return DecodedStrings[61] ?? Decode(61, 1414, 15);
        }

        public static string GetString062()
        {
            return DecodedStrings[62] ?? Decode(62, 1429, 12);
        }

        public static string GetString063()
        {
            return DecodedStrings[63] ?? Decode(63, 1441, 10);
        }

        public static string GetString064()
        {
            return DecodedStrings[64] ?? Decode(64, 1451, 1);
        }

        public static string GetString065()
        {
            return DecodedStrings[65] ?? Decode(65, 1452, 7);
        }

        public static string GetString066()
        {
            return DecodedStrings[66] ?? Decode(66, 1459, 6);
        }

        /// <summary>
        /// Entries 67 and 68 each take one byte, at 1465 and 1466. They read neighbouring positions
        /// but have separate cache slots, so decoding one does not fill the other.
        /// </summary>
        public static string GetString067()
        {
            return DecodedStrings[67] ?? Decode(67, 1465, 1);
        }

        public static string GetString068()
        {
            return DecodedStrings[68] ?? Decode(68, 1466, 1);
        }

        public static string GetString069()
        {
            return DecodedStrings[69] ?? Decode(69, 1467, 6);
        }

        public static string GetString070()
        {
            return DecodedStrings[70] ?? Decode(70, 1473, 6);
        }

        public static string GetString071()
        {
            return DecodedStrings[71] ?? Decode(71, 1479, 38);
        }

        /// <summary>
        /// A 66-byte slice, positions 1517 through 1582. 1517 + 66 = 1583 is entry 73's offset.
        /// </summary>
        public static string GetString072()
        {
            return DecodedStrings[72] ?? Decode(72, 1517, 66);
        }

        public static string GetString073()
        {
            return DecodedStrings[73] ?? Decode(73, 1583, 33);
        }

        public static string GetString074()
        {
            return DecodedStrings[74] ?? Decode(74, 1616, 12);
        }

        public static string GetString075()
        {
            return DecodedStrings[75] ?? Decode(75, 1628, 6);
        }

        public static string GetString076()
        {
            return DecodedStrings[76] ?? Decode(76, 1634, 48);
        }

        public static string GetString077()
        {
            return DecodedStrings[77] ?? Decode(77, 1682, 12);
        }

        public static string GetString078()
        {
            return DecodedStrings[78] ?? Decode(78, 1694, 41);
        }

        public static string GetString079()
        {
            return DecodedStrings[79] ?? Decode(79, 1735, 21);
        }

        public static string GetString080()
        {
            return DecodedStrings[80] ?? Decode(80, 1756, 21);
        }

        public static string GetString081()
        {
            return DecodedStrings[81] ?? Decode(81, 1777, 24);
        }

        public static string GetString082()
        {
            return DecodedStrings[82] ?? Decode(82, 1801, 9);
        }

        public static string GetString083()
        {
            return DecodedStrings[83] ?? Decode(83, 1810, 10);
        }

        public static string GetString084()
        {
            return DecodedStrings[84] ?? Decode(84, 1820, 18);
        }

        public static string GetString085()
        {
            return DecodedStrings[85] ?? Decode(85, 1838, 32);
        }

        public static string GetString086()
        {
            return DecodedStrings[86] ?? Decode(86, 1870, 29);
        }

        public static string GetString087()
        {
            return DecodedStrings[87] ?? Decode(87, 1899, 6);
        }

        public static string GetString088()
        {
            return DecodedStrings[88] ?? Decode(88, 1905, 22);
        }

        public static string GetString089()
        {
            return DecodedStrings[89] ?? Decode(89, 1927, 15);
        }

        public static string GetString090()
        {
            return DecodedStrings[90] ?? Decode(90, 1942, 7);
        }

        public static string GetString091()
        {
            return DecodedStrings[91] ?? Decode(91, 1949, 3);
        }

        public static string GetString092()
        {
            return DecodedStrings[92] ?? Decode(92, 1952, 22);
        }

        public static string GetString093()
        {
            return DecodedStrings[93] ?? Decode(93, 1974, 21);
        }

        public static string GetString094()
        {
            return DecodedStrings[94] ?? Decode(94, 1995, 15);
        }

        public static string GetString095()
        {
            return DecodedStrings[95] ?? Decode(95, 2010, 6);
        }

        public static string GetString096()
        {
            return DecodedStrings[96] ?? Decode(96, 2016, 7);
        }

        public static string GetString097()
        {
            return DecodedStrings[97] ?? Decode(97, 2023, 17);
        }

        public static string GetString098()
        {
            return DecodedStrings[98] ?? Decode(98, 2040, 6);
        }

        public static string GetString099()
        {
            return DecodedStrings[99] ?? Decode(99, 2046, 22);
        }

        public static string GetString100()
        {
            return DecodedStrings[100] ?? Decode(100, 2068, 19);
        }

        public static string GetString101()
        {
            return DecodedStrings[101] ?? Decode(101, 2087, 15);
        }

        public static string GetString102()
        {
            return DecodedStrings[102] ?? Decode(102, 2102, 1);
        }

        public static string GetString103()
        {
            return DecodedStrings[103] ?? Decode(103, 2103, 3);
        }

        public static string GetString104()
        {
            return DecodedStrings[104] ?? Decode(104, 2106, 8);
        }

        public static string GetString105()
        {
            return DecodedStrings[105] ?? Decode(105, 2114, 14);
        }

        /// <summary>
        /// A two-byte entry at positions 2128 and 2129. Entry 107 starts at 2130.
        /// </summary>
        public static string GetString106()
        {
            return DecodedStrings[106] ?? Decode(106, 2128, 2);
        }

        public static string GetString107()
        {
            return DecodedStrings[107] ?? Decode(107, 2130, 7);
        }

        public static string GetString108()
        {
            return DecodedStrings[108] ?? Decode(108, 2137, 11);
        }

        public static string GetString109()
        {
            return DecodedStrings[109] ?? Decode(109, 2148, 45);
        }

        public static string GetString110()
        {
            return DecodedStrings[110] ?? Decode(110, 2193, 16);
        }

        /// <summary>
        /// Starts a run of short entries: 111 at 2209 (1 byte), 112 at 2210 (6), 113 at 2216 (6),
        /// 114 at 2222 (3), 115 at 2225 (1), 116 at 2226 (3) and 117 at 2229 (1). Each offset is
        /// the one before it plus that entry's count, and the run ends at 2230, where entry 118
        /// begins.
        /// </summary>
        public static string GetString111()
        {
            return DecodedStrings[111] ?? Decode(111, 2209, 1);
        }

        public static string GetString112()
        {
            return DecodedStrings[112] ?? Decode(112, 2210, 6);
        }

        public static string GetString113()
        {
            return DecodedStrings[113] ?? Decode(113, 2216, 6);
        }

        public static string GetString114()
        {
            return DecodedStrings[114] ?? Decode(114, 2222, 3);
        }

        public static string GetString115()
        {
            return DecodedStrings[115] ?? Decode(115, 2225, 1);
        }

        public static string GetString116()
        {
            return DecodedStrings[116] ?? Decode(116, 2226, 3);
        }

        public static string GetString117()
        {
            return DecodedStrings[117] ?? Decode(117, 2229, 1);
        }

        public static string GetString118()
        {
            return DecodedStrings[118] ?? Decode(118, 2230, 9);
        }

        public static string GetString119()
        {
            return DecodedStrings[119] ?? Decode(119, 2239, 6);
        }

        public static string GetString120()
        {
            return DecodedStrings[120] ?? Decode(120, 2245, 3);
        }

        public static string GetString121()
        {
            return DecodedStrings[121] ?? Decode(121, 2248, 17);
        }

        public static string GetString122()
        {
            return DecodedStrings[122] ?? Decode(122, 2265, 5);
        }

        public static string GetString123()
        {
            return DecodedStrings[123] ?? Decode(123, 2270, 3);
        }

        public static string GetString124()
        {
            return DecodedStrings[124] ?? Decode(124, 2273, 4);
        }

        public static string GetString125()
        {
            return DecodedStrings[125] ?? Decode(125, 2277, 19);
        }

        public static string GetString126()
        {
            return DecodedStrings[126] ?? Decode(126, 2296, 21);
        }

        public static string GetString127()
        {
            return DecodedStrings[127] ?? Decode(127, 2317, 11);
        }

        public static string GetString128()
        {
            return DecodedStrings[128] ?? Decode(128, 2328, 36);
        }

        public static string GetString129()
        {
            return DecodedStrings[129] ?? Decode(129, 2364, 10);
        }

        public static string GetString130()
        {
            return DecodedStrings[130] ?? Decode(130, 2374, 10);
        }

        public static string GetString131()
        {
            return DecodedStrings[131] ?? Decode(131, 2384, 1);
        }

        public static string GetString132()
        {
            return DecodedStrings[132] ?? Decode(132, 2385, 13);
        }

        public static string GetString133()
        {
            return DecodedStrings[133] ?? Decode(133, 2398, 21);
        }

        public static string GetString134()
        {
            return DecodedStrings[134] ?? Decode(134, 2419, 23);
        }

        public static string GetString135()
        {
            return DecodedStrings[135] ?? Decode(135, 2442, 23);
        }

        public static string GetString136()
        {
            return DecodedStrings[136] ?? Decode(136, 2465, 26);
        }

        public static string GetString137()
        {
            return DecodedStrings[137] ?? Decode(137, 2491, 17);
        }

        public static string GetString138()
        {
            return DecodedStrings[138] ?? Decode(138, 2508, 9);
        }

        public static string GetString139()
        {
            return DecodedStrings[139] ?? Decode(139, 2517, 7);
        }

        public static string GetString140()
        {
            return DecodedStrings[140] ?? Decode(140, 2524, 15);
        }

        public static string GetString141()
        {
            return DecodedStrings[141] ?? Decode(141, 2539, 9);
        }

        public static string GetString142()
        {
            return DecodedStrings[142] ?? Decode(142, 2548, 6);
        }

        public static string GetString143()
        {
            return DecodedStrings[143] ?? Decode(143, 2554, 5);
        }

        public static string GetString144()
        {
            return DecodedStrings[144] ?? Decode(144, 2559, 5);
        }

        public static string GetString145()
        {
            return DecodedStrings[145] ?? Decode(145, 2564, 12);
        }

        public static string GetString146()
        {
            return DecodedStrings[146] ?? Decode(146, 2576, 4);
        }

        public static string GetString147()
        {
            return DecodedStrings[147] ?? Decode(147, 2580, 7);
        }

        public static string GetString148()
        {
            return DecodedStrings[148] ?? Decode(148, 2587, 9);
        }

        /// <summary>
        /// A two-byte slice, 2596 and 2597. Entry 150 begins at 2598.
        /// </summary>
        public static string GetString149()
        {
            return DecodedStrings[149] ?? Decode(149, 2596, 2);
        }

        public static string GetString150()
        {
            return DecodedStrings[150] ?? Decode(150, 2598, 4);
        }

        public static string GetString151()
        {
            return DecodedStrings[151] ?? Decode(151, 2602, 5);
        }

        public static string GetString152()
        {
            return DecodedStrings[152] ?? Decode(152, 2607, 7);
        }

        public static string GetString153()
        {
            return DecodedStrings[153] ?? Decode(153, 2614, 8);
        }

        public static string GetString154()
        {
            return DecodedStrings[154] ?? Decode(154, 2622, 5);
        }

        public static string GetString155()
        {
            return DecodedStrings[155] ?? Decode(155, 2627, 6);
        }

        public static string GetString156()
        {
            return DecodedStrings[156] ?? Decode(156, 2633, 1);
        }

        public static string GetString157()
        {
            return DecodedStrings[157] ?? Decode(157, 2634, 9);
        }

        public static string GetString158()
        {
            return DecodedStrings[158] ?? Decode(158, 2643, 9);
        }

        public static string GetString159()
        {
            return DecodedStrings[159] ?? Decode(159, 2652, 6);
        }

        public static string GetString160()
        {
            return DecodedStrings[160] ?? Decode(160, 2658, 5);
        }

        public static string GetString161()
        {
            return DecodedStrings[161] ?? Decode(161, 2663, 4);
        }

        public static string GetString162()
        {
            return DecodedStrings[162] ?? Decode(162, 2667, 3);
        }

        public static string GetString163()
        {
            return DecodedStrings[163] ?? Decode(163, 2670, 3);
        }

        /// <summary>
        /// Reads two bytes, 2673 and 2674. 2673 + 2 = 2675 is entry 165's offset.
        /// </summary>
        public static string GetString164()
        {
            return DecodedStrings[164] ?? Decode(164, 2673, 2);
        }

        public static string GetString165()
        {
            return DecodedStrings[165] ?? Decode(165, 2675, 43);
        }

        public static string GetString166()
        {
            return DecodedStrings[166] ?? Decode(166, 2718, 44);
        }

        public static string GetString167()
        {
            return DecodedStrings[167] ?? Decode(167, 2762, 6);
        }

        public static string GetString168()
        {
            return DecodedStrings[168] ?? Decode(168, 2768, 6);
        }

        public static string GetString169()
        {
            return DecodedStrings[169] ?? Decode(169, 2774, 16);
        }

        public static string GetString170()
        {
            return DecodedStrings[170] ?? Decode(170, 2790, 25);
        }

        public static string GetString171()
        {
            return DecodedStrings[171] ?? Decode(171, 2815, 12);
        }

        public static string GetString172()
        {
            return DecodedStrings[172] ?? Decode(172, 2827, 24);
        }

        public static string GetString173()
        {
            return DecodedStrings[173] ?? Decode(173, 2851, 48);
        }

        public static string GetString174()
        {
            return DecodedStrings[174] ?? Decode(174, 2899, 57);
        }

        public static string GetString175()
        {
            return DecodedStrings[175] ?? Decode(175, 2956, 9);
        }

        /// <summary>
        /// A 411-byte entry, positions 2965 through 3375, converted by a single Encoding.GetString
        /// call on the first access. 2965 + 411 = 3376 is entry 177's offset.
        /// </summary>
        public static string GetString176()
        {
            return DecodedStrings[176] ?? Decode(176, 2965, 411);
        }

        public static string GetString177()
        {
            return DecodedStrings[177] ?? Decode(177, 3376, 8);
        }

        public static string GetString178()
        {
            return DecodedStrings[178] ?? Decode(178, 3384, 11);
        }

        public static string GetString179()
        {
            return DecodedStrings[179] ?? Decode(179, 3395, 30);
        }

        public static string GetString180()
        {
            return DecodedStrings[180] ?? Decode(180, 3425, 27);
        }

        public static string GetString181()
        {
            return DecodedStrings[181] ?? Decode(181, 3452, 25);
        }

        public static string GetString182()
        {
            return DecodedStrings[182] ?? Decode(182, 3477, 11);
        }

        public static string GetString183()
        {
            return DecodedStrings[183] ?? Decode(183, 3488, 8);
        }

        public static string GetString184()
        {
            return DecodedStrings[184] ?? Decode(184, 3496, 6);
        }

        public static string GetString185()
        {
            return DecodedStrings[185] ?? Decode(185, 3502, 6);
        }

        public static string GetString186()
        {
            return DecodedStrings[186] ?? Decode(186, 3508, 5);
        }

        public static string GetString187()
        {
            return DecodedStrings[187] ?? Decode(187, 3513, 9);
        }

        public static string GetString188()
        {
            return DecodedStrings[188] ?? Decode(188, 3522, 10);
        }

        public static string GetString189()
        {
            return DecodedStrings[189] ?? Decode(189, 3532, 14);
        }

        public static string GetString190()
        {
            return DecodedStrings[190] ?? Decode(190, 3546, 9);
        }

        public static string GetString191()
        {
            return DecodedStrings[191] ?? Decode(191, 3555, 9);
        }

        public static string GetString192()
        {
            return DecodedStrings[192] ?? Decode(192, 3564, 15);
        }

        public static string GetString193()
        {
            return DecodedStrings[193] ?? Decode(193, 3579, 9);
        }

        public static string GetString194()
        {
            return DecodedStrings[194] ?? Decode(194, 3588, 7);
        }

        public static string GetString195()
        {
            return DecodedStrings[195] ?? Decode(195, 3595, 34);
        }

        public static string GetString196()
        {
            return DecodedStrings[196] ?? Decode(196, 3629, 6);
        }

        public static string GetString197()
        {
            return DecodedStrings[197] ?? Decode(197, 3635, 33);
        }

        public static string GetString198()
        {
            return DecodedStrings[198] ?? Decode(198, 3668, 31);
        }

        /// <summary>
        /// A one-byte slice at 3699. Entry 200 starts at 3700.
        /// </summary>
        public static string GetString199()
        {
            return DecodedStrings[199] ?? Decode(199, 3699, 1);
        }

        public static string GetString200()
        {
            return DecodedStrings[200] ?? Decode(200, 3700, 15);
        }

        public static string GetString201()
        {
            return DecodedStrings[201] ?? Decode(201, 3715, 6);
        }

        /// <summary>
        /// A 428-byte entry, positions 3721 through 4148, longer than entry 176's 411 bytes. 3721 +
        /// 428 = 4149 is where entry 203 starts.
        /// </summary>
        public static string GetString202()
        {
            return DecodedStrings[202] ?? Decode(202, 3721, 428);
        }

        public static string GetString203()
        {
            return DecodedStrings[203] ?? Decode(203, 4149, 14);
        }

        public static string GetString204()
        {
            return DecodedStrings[204] ?? Decode(204, 4163, 14);
        }

        public static string GetString205()
        {
            return DecodedStrings[205] ?? Decode(205, 4177, 35);
        }

        public static string GetString206()
        {
            return DecodedStrings[206] ?? Decode(206, 4212, 18);
        }

        public static string GetString207()
        {
            return DecodedStrings[207] ?? Decode(207, 4230, 19);
        }

        public static string GetString208()
        {
            return DecodedStrings[208] ?? Decode(208, 4249, 8);
        }

        public static string GetString209()
        {
            return DecodedStrings[209] ?? Decode(209, 4257, 10);
        }

        public static string GetString210()
        {
            return DecodedStrings[210] ?? Decode(210, 4267, 12);
        }

        public static string GetString211()
        {
            return DecodedStrings[211] ?? Decode(211, 4279, 12);
        }

        public static string GetString212()
        {
            return DecodedStrings[212] ?? Decode(212, 4291, 9);
        }

        public static string GetString213()
        {
            return DecodedStrings[213] ?? Decode(213, 4300, 21);
        }

        public static string GetString214()
        {
            return DecodedStrings[214] ?? Decode(214, 4321, 15);
        }

        public static string GetString215()
        {
            return DecodedStrings[215] ?? Decode(215, 4336, 15);
        }

        /// <summary>
        /// Two bytes at 4351 and 4352. Entry 217 resumes at 4353.
        /// </summary>
        public static string GetString216()
        {
            return DecodedStrings[216] ?? Decode(216, 4351, 2);
        }

        public static string GetString217()
        {
            return DecodedStrings[217] ?? Decode(217, 4353, 5);
        }

        public static string GetString218()
        {
            return DecodedStrings[218] ?? Decode(218, 4358, 39);
        }

        /// <summary>
        /// Two bytes, 4397 and 4398. Entry 220 starts at 4399.
        /// </summary>
        public static string GetString219()
        {
            return DecodedStrings[219] ?? Decode(219, 4397, 2);
        }

        public static string GetString220()
        {
            return DecodedStrings[220] ?? Decode(220, 4399, 14);
        }

        public static string GetString221()
        {
            return DecodedStrings[221] ?? Decode(221, 4413, 30);
        }

        public static string GetString222()
        {
            return DecodedStrings[222] ?? Decode(222, 4443, 55);
        }

        public static string GetString223()
        {
            return DecodedStrings[223] ?? Decode(223, 4498, 16);
        }

        public static string GetString224()
        {
            return DecodedStrings[224] ?? Decode(224, 4514, 12);
        }

        public static string GetString225()
        {
            return DecodedStrings[225] ?? Decode(225, 4526, 16);
        }

        public static string GetString226()
        {
            return DecodedStrings[226] ?? Decode(226, 4542, 16);
        }

        public static string GetString227()
        {
            return DecodedStrings[227] ?? Decode(227, 4558, 7);
        }

        /// <summary>
        /// Starts a run of tiny entries: 228 at 4565 (4 bytes), then 229, 230, 231 and 232 at 4569,
        /// 4572, 4575 and 4578 (3 each), and 233 at 4581 (2). The run ends at 4583, entry 234's
        /// offset.
        /// </summary>
        public static string GetString228()
        {
            return DecodedStrings[228] ?? Decode(228, 4565, 4);
        }

        public static string GetString229()
        {
            return DecodedStrings[229] ?? Decode(229, 4569, 3);
        }

        public static string GetString230()
        {
            return DecodedStrings[230] ?? Decode(230, 4572, 3);
        }

        public static string GetString231()
        {
            return DecodedStrings[231] ?? Decode(231, 4575, 3);
        }

        public static string GetString232()
        {
            return DecodedStrings[232] ?? Decode(232, 4578, 3);
        }

        public static string GetString233()
        {
            return DecodedStrings[233] ?? Decode(233, 4581, 2);
        }

        public static string GetString234()
        {
            return DecodedStrings[234] ?? Decode(234, 4583, 20);
        }

        public static string GetString235()
        {
            return DecodedStrings[235] ?? Decode(235, 4603, 13);
        }

        public static string GetString236()
        {
            return DecodedStrings[236] ?? Decode(236, 4616, 14);
        }

        public static string GetString237()
        {
            return DecodedStrings[237] ?? Decode(237, 4630, 10);
        }

        public static string GetString238()
        {
            return DecodedStrings[238] ?? Decode(238, 4640, 19);
        }

        public static string GetString239()
        {
            return DecodedStrings[239] ?? Decode(239, 4659, 4);
        }

        public static string GetString240()
        {
            return DecodedStrings[240] ?? Decode(240, 4663, 3);
        }

        public static string GetString241()
        {
            return DecodedStrings[241] ?? Decode(241, 4666, 4);
        }

        public static string GetString242()
        {
            return DecodedStrings[242] ?? Decode(242, 4670, 6);
        }

        public static string GetString243()
        {
            return DecodedStrings[243] ?? Decode(243, 4676, 5);
        }

        public static string GetString244()
        {
            return DecodedStrings[244] ?? Decode(244, 4681, 4);
        }

        public static string GetString245()
        {
            return DecodedStrings[245] ?? Decode(245, 4685, 5);
        }

        public static string GetString246()
        {
            return DecodedStrings[246] ?? Decode(246, 4690, 4);
        }

        public static string GetString247()
        {
            return DecodedStrings[247] ?? Decode(247, 4694, 5);
        }

        public static string GetString248()
        {
            return DecodedStrings[248] ?? Decode(248, 4699, 4);
        }

        public static string GetString249()
        {
            return DecodedStrings[249] ?? Decode(249, 4703, 4);
        }

        /// <summary>
        /// Four bytes, 4707 through 4710. 4707 + 4 = 4711 is entry 251's offset.
        /// </summary>
        public static string GetString250()
        {
            return DecodedStrings[250] ?? Decode(250, 4707, 4);
        }

        public static string GetString251()
        {
            return DecodedStrings[251] ?? Decode(251, 4711, 5);
        }

        public static string GetString252()
        {
            return DecodedStrings[252] ?? Decode(252, 4716, 7);
        }

        public static string GetString253()
        {
            return DecodedStrings[253] ?? Decode(253, 4723, 6);
        }

        public static string GetString254()
        {
            return DecodedStrings[254] ?? Decode(254, 4729, 10);
        }

        public static string GetString255()
        {
            return DecodedStrings[255] ?? Decode(255, 4739, 10);
        }

        public static string GetString256()
        {
            return DecodedStrings[256] ?? Decode(256, 4749, 9);
        }

        public static string GetString257()
        {
            return DecodedStrings[257] ?? Decode(257, 4758, 10);
        }

        public static string GetString258()
        {
            return DecodedStrings[258] ?? Decode(258, 4768, 6);
        }

        public static string GetString259()
        {
            return DecodedStrings[259] ?? Decode(259, 4774, 10);
        }

        public static string GetString260()
        {
            return DecodedStrings[260] ?? Decode(260, 4784, 11);
        }

        public static string GetString261()
        {
            return DecodedStrings[261] ?? Decode(261, 4795, 12);
        }

        public static string GetString262()
        {
            return DecodedStrings[262] ?? Decode(262, 4807, 11);
        }

        public static string GetString263()
        {
            return DecodedStrings[263] ?? Decode(263, 4818, 11);
        }

        public static string GetString264()
        {
            return DecodedStrings[264] ?? Decode(264, 4829, 11);
        }

        public static string GetString265()
        {
            return DecodedStrings[265] ?? Decode(265, 4840, 10);
        }

        public static string GetString266()
        {
            return DecodedStrings[266] ?? Decode(266, 4850, 11);
        }

        public static string GetString267()
        {
            return DecodedStrings[267] ?? Decode(267, 4861, 7);
        }

        public static string GetString268()
        {
            return DecodedStrings[268] ?? Decode(268, 4868, 8);
        }

        public static string GetString269()
        {
            return DecodedStrings[269] ?? Decode(269, 4876, 9);
        }

        public static string GetString270()
        {
            return DecodedStrings[270] ?? Decode(270, 4885, 7);
        }

        public static string GetString271()
        {
            return DecodedStrings[271] ?? Decode(271, 4892, 7);
        }

        public static string GetString272()
        {
            return DecodedStrings[272] ?? Decode(272, 4899, 7);
        }

        public static string GetString273()
        {
            return DecodedStrings[273] ?? Decode(273, 4906, 7);
        }

        public static string GetString274()
        {
            return DecodedStrings[274] ?? Decode(274, 4913, 6);
        }

        public static string GetString275()
        {
            return DecodedStrings[275] ?? Decode(275, 4919, 10);
        }

        public static string GetString276()
        {
            return DecodedStrings[276] ?? Decode(276, 4929, 11);
        }

        public static string GetString277()
        {
            return DecodedStrings[277] ?? Decode(277, 4940, 13);
        }

        public static string GetString278()
        {
            return DecodedStrings[278] ?? Decode(278, 4953, 10);
        }

        public static string GetString279()
        {
            return DecodedStrings[279] ?? Decode(279, 4963, 11);
        }

        public static string GetString280()
        {
            return DecodedStrings[280] ?? Decode(280, 4974, 11);
        }

        public static string GetString281()
        {
            return DecodedStrings[281] ?? Decode(281, 4985, 11);
        }

        public static string GetString282()
        {
            return DecodedStrings[282] ?? Decode(282, 4996, 11);
        }

        public static string GetString283()
        {
            return DecodedStrings[283] ?? Decode(283, 5007, 11);
        }

        public static string GetString284()
        {
            return DecodedStrings[284] ?? Decode(284, 5018, 10);
        }

        /// <summary>
        /// Reads 5028 through 5031. Entry 286 starts at 5032.
        /// </summary>
        public static string GetString285()
        {
            return DecodedStrings[285] ?? Decode(285, 5028, 4);
        }

        public static string GetString286()
        {
            return DecodedStrings[286] ?? Decode(286, 5032, 5);
        }

        public static string GetString287()
        {
            return DecodedStrings[287] ?? Decode(287, 5037, 37);
        }

        public static string GetString288()
        {
            return DecodedStrings[288] ?? Decode(288, 5074, 4);
        }

        public static string GetString289()
        {
            return DecodedStrings[289] ?? Decode(289, 5078, 3);
        }

        public static string GetString290()
        {
            return DecodedStrings[290] ?? Decode(290, 5081, 25);
        }

        public static string GetString291()
        {
            return DecodedStrings[291] ?? Decode(291, 5106, 18);
        }

        public static string GetString292()
        {
            return DecodedStrings[292] ?? Decode(292, 5124, 45);
        }

        public static string GetString293()
        {
            return DecodedStrings[293] ?? Decode(293, 5169, 10);
        }

        /// <summary>
        /// A 76-byte slice, 5179 through 5254. 5179 + 76 = 5255 is entry 295's offset.
        /// </summary>
        public static string GetString294()
        {
            return DecodedStrings[294] ?? Decode(294, 5179, 76);
        }

        public static string GetString295()
        {
            return DecodedStrings[295] ?? Decode(295, 5255, 39);
        }

        public static string GetString296()
        {
            return DecodedStrings[296] ?? Decode(296, 5294, 26);
        }

        public static string GetString297()
        {
            return DecodedStrings[297] ?? Decode(297, 5320, 9);
        }

        public static string GetString298()
        {
            return DecodedStrings[298] ?? Decode(298, 5329, 47);
        }

        public static string GetString299()
        {
            return DecodedStrings[299] ?? Decode(299, 5376, 35);
        }

        /// <summary>
        /// Three bytes, 5411 through 5413. Entry 301 starts at 5414.
        /// </summary>
        public static string GetString300()
        {
            return DecodedStrings[300] ?? Decode(300, 5411, 3);
        }

        public static string GetString301()
        {
            return DecodedStrings[301] ?? Decode(301, 5414, 28);
        }

        public static string GetString302()
        {
            return DecodedStrings[302] ?? Decode(302, 5442, 31);
        }

        /// <summary>
        /// Two bytes at 5473 and 5474. Entry 304 starts at 5475.
        /// </summary>
        public static string GetString303()
        {
            return DecodedStrings[303] ?? Decode(303, 5473, 2);
        }

        public static string GetString304()
        {
            return DecodedStrings[304] ?? Decode(304, 5475, 30);
        }

        public static string GetString305()
        {
            return DecodedStrings[305] ?? Decode(305, 5505, 45);
        }

        public static string GetString306()
        {
            return DecodedStrings[306] ?? Decode(306, 5550, 54);
        }

        public static string GetString307()
        {
            return DecodedStrings[307] ?? Decode(307, 5604, 19);
        }

        public static string GetString308()
        {
            return DecodedStrings[308] ?? Decode(308, 5623, 7);
        }

        public static string GetString309()
        {
            return DecodedStrings[309] ?? Decode(309, 5630, 20);
        }

        public static string GetString310()
        {
            return DecodedStrings[310] ?? Decode(310, 5650, 16);
        }

        public static string GetString311()
        {
            return DecodedStrings[311] ?? Decode(311, 5666, 17);
        }

        public static string GetString312()
        {
            return DecodedStrings[312] ?? Decode(312, 5683, 33);
        }

        public static string GetString313()
        {
            return DecodedStrings[313] ?? Decode(313, 5716, 51);
        }

        public static string GetString314()
        {
            return DecodedStrings[314] ?? Decode(314, 5767, 21);
        }

        public static string GetString315()
        {
            return DecodedStrings[315] ?? Decode(315, 5788, 7);
        }

        public static string GetString316()
        {
            return DecodedStrings[316] ?? Decode(316, 5795, 14);
        }

        public static string GetString317()
        {
            return DecodedStrings[317] ?? Decode(317, 5809, 10);
        }

        public static string GetString318()
        {
            return DecodedStrings[318] ?? Decode(318, 5819, 23);
        }

        public static string GetString319()
        {
            return DecodedStrings[319] ?? Decode(319, 5842, 12);
        }

        public static string GetString320()
        {
            return DecodedStrings[320] ?? Decode(320, 5854, 3);
        }

        public static string GetString321()
        {
            return DecodedStrings[321] ?? Decode(321, 5857, 12);
        }

        public static string GetString322()
        {
            return DecodedStrings[322] ?? Decode(322, 5869, 22);
        }

        public static string GetString323()
        {
            return DecodedStrings[323] ?? Decode(323, 5891, 22);
        }

        public static string GetString324()
        {
            return DecodedStrings[324] ?? Decode(324, 5913, 36);
        }

        /// <summary>
        /// A 77-byte slice, 5949 through 6025. 5949 + 77 = 6026 is entry 326's offset.
        /// </summary>
        public static string GetString325()
        {
            return DecodedStrings[325] ?? Decode(325, 5949, 77);
        }

        public static string GetString326()
        {
            return DecodedStrings[326] ?? Decode(326, 6026, 38);
        }

        /// <summary>
        /// Two bytes at 6064 and 6065. Entry 328 starts at 6066.
        /// </summary>
        public static string GetString327()
        {
            return DecodedStrings[327] ?? Decode(327, 6064, 2);
        }

        public static string GetString328()
        {
            return DecodedStrings[328] ?? Decode(328, 6066, 29);
        }

        public static string GetString329()
        {
            return DecodedStrings[329] ?? Decode(329, 6095, 30);
        }

        public static string GetString330()
        {
            return DecodedStrings[330] ?? Decode(330, 6125, 42);
        }

        public static string GetString331()
        {
            return DecodedStrings[331] ?? Decode(331, 6167, 35);
        }

        public static string GetString332()
        {
            return DecodedStrings[332] ?? Decode(332, 6202, 9);
        }

        public static string GetString333()
        {
            return DecodedStrings[333] ?? Decode(333, 6211, 27);
        }

        public static string GetString334()
        {
            return DecodedStrings[334] ?? Decode(334, 6238, 42);
        }

        public static string GetString335()
        {
            return DecodedStrings[335] ?? Decode(335, 6280, 30);
        }

        public static string GetString336()
        {
            return DecodedStrings[336] ?? Decode(336, 6310, 60);
        }

        public static string GetString337()
        {
            return DecodedStrings[337] ?? Decode(337, 6370, 42);
        }

        public static string GetString338()
        {
            return DecodedStrings[338] ?? Decode(338, 6412, 27);
        }

        public static string GetString339()
        {
            return DecodedStrings[339] ?? Decode(339, 6439, 45);
        }

        public static string GetString340()
        {
            return DecodedStrings[340] ?? Decode(340, 6484, 22);
        }

        public static string GetString341()
        {
            return DecodedStrings[341] ?? Decode(341, 6506, 21);
        }

        public static string GetString342()
        {
            return DecodedStrings[342] ?? Decode(342, 6527, 15);
        }

        public static string GetString343()
        {
            return DecodedStrings[343] ?? Decode(343, 6542, 10);
        }

        public static string GetString344()
        {
            return DecodedStrings[344] ?? Decode(344, 6552, 16);
        }

        public static string GetString345()
        {
            return DecodedStrings[345] ?? Decode(345, 6568, 18);
        }

        public static string GetString346()
        {
            return DecodedStrings[346] ?? Decode(346, 6586, 13);
        }

        public static string GetString347()
        {
            return DecodedStrings[347] ?? Decode(347, 6599, 57);
        }

        public static string GetString348()
        {
            return DecodedStrings[348] ?? Decode(348, 6656, 60);
        }

        public static string GetString349()
        {
            return DecodedStrings[349] ?? Decode(349, 6716, 17);
        }

        public static string GetString350()
        {
            return DecodedStrings[350] ?? Decode(350, 6733, 17);
        }

        public static string GetString351()
        {
            return DecodedStrings[351] ?? Decode(351, 6750, 46);
        }

        public static string GetString352()
        {
            return DecodedStrings[352] ?? Decode(352, 6796, 16);
        }

        /// <summary>
        /// A 78-byte slice, positions 6812 through 6889. 6812 + 78 = 6890 is entry 354's offset.
        /// </summary>
        public static string GetString353()
        {
            return DecodedStrings[353] ?? Decode(353, 6812, 78);
        }

        public static string GetString354()
        {
            return DecodedStrings[354] ?? Decode(354, 6890, 21);
        }

        public static string GetString355()
        {
            return DecodedStrings[355] ?? Decode(355, 6911, 15);
        }

        public static string GetString356()
        {
            return DecodedStrings[356] ?? Decode(356, 6926, 21);
        }

        public static string GetString357()
        {
            return DecodedStrings[357] ?? Decode(357, 6947, 24);
        }

        public static string GetString358()
        {
            return DecodedStrings[358] ?? Decode(358, 6971, 15);
        }

        public static string GetString359()
        {
            return DecodedStrings[359] ?? Decode(359, 6986, 33);
        }

        public static string GetString360()
        {
            return DecodedStrings[360] ?? Decode(360, 7019, 18);
        }

        public static string GetString361()
        {
            return DecodedStrings[361] ?? Decode(361, 7037, 20);
        }

        public static string GetString362()
        {
            return DecodedStrings[362] ?? Decode(362, 7057, 15);
        }

        public static string GetString363()
        {
            return DecodedStrings[363] ?? Decode(363, 7072, 36);
        }

        public static string GetString364()
        {
            return DecodedStrings[364] ?? Decode(364, 7108, 30);
        }

        public static string GetString365()
        {
            return DecodedStrings[365] ?? Decode(365, 7138, 24);
        }

        public static string GetString366()
        {
            return DecodedStrings[366] ?? Decode(366, 7162, 24);
        }

        /// <summary>
        /// Entry 367 takes bytes 7186 and 7187, and entry 368 takes the single byte 7188. Together
        /// they end at 7189, where entry 369 starts.
        /// </summary>
        public static string GetString367()
        {
            return DecodedStrings[367] ?? Decode(367, 7186, 2);
        }

        public static string GetString368()
        {
            return DecodedStrings[368] ?? Decode(368, 7188, 1);
        }

        public static string GetString369()
        {
            return DecodedStrings[369] ?? Decode(369, 7189, 5);
        }

        public static string GetString370()
        {
            return DecodedStrings[370] ?? Decode(370, 7194, 18);
        }

        public static string GetString371()
        {
            return DecodedStrings[371] ?? Decode(371, 7212, 45);
        }

        public static string GetString372()
        {
            return DecodedStrings[372] ?? Decode(372, 7257, 33);
        }

        public static string GetString373()
        {
            return DecodedStrings[373] ?? Decode(373, 7290, 16);
        }

        public static string GetString374()
        {
            return DecodedStrings[374] ?? Decode(374, 7306, 24);
        }

        /// <summary>
        /// Two bytes, 7330 and 7331. Entry 376 begins at 7332.
        /// </summary>
        public static string GetString375()
        {
            return DecodedStrings[375] ?? Decode(375, 7330, 2);
        }

        public static string GetString376()
        {
            return DecodedStrings[376] ?? Decode(376, 7332, 21);
        }

        public static string GetString377()
        {
            return DecodedStrings[377] ?? Decode(377, 7353, 12);
        }

        public static string GetString378()
        {
            return DecodedStrings[378] ?? Decode(378, 7365, 11);
        }

        public static string GetString379()
        {
            return DecodedStrings[379] ?? Decode(379, 7376, 20);
        }

        /// <summary>
        /// A 97-byte slice, 7396 through 7492. 7396 + 97 = 7493 is entry 381's offset.
        /// </summary>
        public static string GetString380()
        {
            return DecodedStrings[380] ?? Decode(380, 7396, 97);
        }

        public static string GetString381()
        {
            return DecodedStrings[381] ?? Decode(381, 7493, 15);
        }

        public static string GetString382()
        {
            return DecodedStrings[382] ?? Decode(382, 7508, 48);
        }

        public static string GetString383()
        {
            return DecodedStrings[383] ?? Decode(383, 7556, 11);
        }

        public static string GetString384()
        {
            return DecodedStrings[384] ?? Decode(384, 7567, 42);
        }

        public static string GetString385()
        {
            return DecodedStrings[385] ?? Decode(385, 7609, 14);
        }

        public static string GetString386()
        {
            return DecodedStrings[386] ?? Decode(386, 7623, 42);
        }

        public static string GetString387()
        {
            return DecodedStrings[387] ?? Decode(387, 7665, 26);
        }

        public static string GetString388()
        {
            return DecodedStrings[388] ?? Decode(388, 7691, 10);
        }

        public static string GetString389()
        {
            return DecodedStrings[389] ?? Decode(389, 7701, 36);
        }

        /// <summary>
        /// A one-byte entry at 7737. Entry 391 starts at 7738.
        /// </summary>
        public static string GetString390()
        {
            return DecodedStrings[390] ?? Decode(390, 7737, 1);
        }

        public static string GetString391()
        {
            return DecodedStrings[391] ?? Decode(391, 7738, 30);
        }

        public static string GetString392()
        {
            return DecodedStrings[392] ?? Decode(392, 7768, 12);
        }

        public static string GetString393()
        {
            return DecodedStrings[393] ?? Decode(393, 7780, 24);
        }

        /// <summary>
        /// Two bytes at 7804 and 7805. Entry 395 begins at 7806.
        /// </summary>
        public static string GetString394()
        {
            return DecodedStrings[394] ?? Decode(394, 7804, 2);
        }

        public static string GetString395()
        {
            return DecodedStrings[395] ?? Decode(395, 7806, 7);
        }

        public static string GetString396()
        {
            return DecodedStrings[396] ?? Decode(396, 7813, 11);
        }

        public static string GetString397()
        {
            return DecodedStrings[397] ?? Decode(397, 7824, 11);
        }

        public static string GetString398()
        {
            return DecodedStrings[398] ?? Decode(398, 7835, 9);
        }

        public static string GetString399()
        {
            return DecodedStrings[399] ?? Decode(399, 7844, 12);
        }

        public static string GetString400()
        {
            return DecodedStrings[400] ?? Decode(400, 7856, 10);
        }

        public static string GetString401()
        {
            return DecodedStrings[401] ?? Decode(401, 7866, 21);
        }

        public static string GetString402()
        {
            return DecodedStrings[402] ?? Decode(402, 7887, 7);
        }

        public static string GetString403()
        {
            return DecodedStrings[403] ?? Decode(403, 7894, 24);
        }

        public static string GetString404()
        {
            return DecodedStrings[404] ?? Decode(404, 7918, 37);
        }

        public static string GetString405()
        {
            return DecodedStrings[405] ?? Decode(405, 7955, 30);
        }

        public static string GetString406()
        {
            return DecodedStrings[406] ?? Decode(406, 7985, 6);
        }

        public static string GetString407()
        {
            return DecodedStrings[407] ?? Decode(407, 7991, 17);
        }

        public static string GetString408()
        {
            return DecodedStrings[408] ?? Decode(408, 8008, 18);
        }

        public static string GetString409()
        {
            return DecodedStrings[409] ?? Decode(409, 8026, 18);
        }

        public static string GetString410()
        {
            return DecodedStrings[410] ?? Decode(410, 8044, 7);
        }

        public static string GetString411()
        {
            return DecodedStrings[411] ?? Decode(411, 8051, 30);
        }

        public static string GetString412()
        {
            return DecodedStrings[412] ?? Decode(412, 8081, 21);
        }

        public static string GetString413()
        {
            return DecodedStrings[413] ?? Decode(413, 8102, 36);
        }

        public static string GetString414()
        {
            return DecodedStrings[414] ?? Decode(414, 8138, 18);
        }

        public static string GetString415()
        {
            return DecodedStrings[415] ?? Decode(415, 8156, 19);
        }

        public static string GetString416()
        {
            return DecodedStrings[416] ?? Decode(416, 8175, 34);
        }

        /// <summary>
        /// A 49-byte slice, 8209 through 8257. Entry 418 takes the 54 bytes that follow, 8258
        /// through 8311.
        /// </summary>
        public static string GetString417()
        {
            return DecodedStrings[417] ?? Decode(417, 8209, 49);
        }

        public static string GetString418()
        {
            return DecodedStrings[418] ?? Decode(418, 8258, 54);
        }

        public static string GetString419()
        {
            return DecodedStrings[419] ?? Decode(419, 8312, 18);
        }

        public static string GetString420()
        {
            return DecodedStrings[420] ?? Decode(420, 8330, 4);
        }

        public static string GetString421()
        {
            return DecodedStrings[421] ?? Decode(421, 8334, 5);
        }

        public static string GetString422()
        {
            return DecodedStrings[422] ?? Decode(422, 8339, 12);
        }

        public static string GetString423()
        {
            return DecodedStrings[423] ?? Decode(423, 8351, 13);
        }

        public static string GetString424()
        {
            return DecodedStrings[424] ?? Decode(424, 8364, 34);
        }

        public static string GetString425()
        {
            return DecodedStrings[425] ?? Decode(425, 8398, 11);
        }

        public static string GetString426()
        {
            return DecodedStrings[426] ?? Decode(426, 8409, 5);
        }

        /// <summary>
        /// Entries 427 and 428 are both 39 bytes long: this one reads 8414 through 8452, and the
        /// next reads 8453 through 8491. They are decoded and cached independently.
        /// </summary>
        public static string GetString427()
        {
            return DecodedStrings[427] ?? Decode(427, 8414, 39);
        }

        public static string GetString428()
        {
            return DecodedStrings[428] ?? Decode(428, 8453, 39);
        }

        public static string GetString429()
        {
            return DecodedStrings[429] ?? Decode(429, 8492, 30);
        }

        public static string GetString430()
        {
            return DecodedStrings[430] ?? Decode(430, 8522, 39);
        }

        public static string GetString431()
        {
            return DecodedStrings[431] ?? Decode(431, 8561, 24);
        }

        public static string GetString432()
        {
            return DecodedStrings[432] ?? Decode(432, 8585, 27);
        }

        public static string GetString433()
        {
            return DecodedStrings[433] ?? Decode(433, 8612, 30);
        }

        public static string GetString434()
        {
            return DecodedStrings[434] ?? Decode(434, 8642, 29);
        }

        public static string GetString435()
        {
            return DecodedStrings[435] ?? Decode(435, 8671, 10);
        }

        public static string GetString436()
        {
            return DecodedStrings[436] ?? Decode(436, 8681, 16);
        }

        public static string GetString437()
        {
            return DecodedStrings[437] ?? Decode(437, 8697, 12);
        }

        /// <summary>
        /// A 48-byte slice, 8709 through 8756. 8709 + 48 = 8757 is entry 439's offset.
        /// </summary>
        public static string GetString438()
        {
            return DecodedStrings[438] ?? Decode(438, 8709, 48);
        }

        public static string GetString439()
        {
            return DecodedStrings[439] ?? Decode(439, 8757, 11);
        }

        public static string GetString440()
        {
            return DecodedStrings[440] ?? Decode(440, 8768, 8);
        }

        public static string GetString441()
        {
            return DecodedStrings[441] ?? Decode(441, 8776, 7);
        }

        public static string GetString442()
        {
            return DecodedStrings[442] ?? Decode(442, 8783, 19);
        }

        public static string GetString443()
        {
            return DecodedStrings[443] ?? Decode(443, 8802, 22);
        }

        public static string GetString444()
        {
            return DecodedStrings[444] ?? Decode(444, 8824, 20);
        }

        public static string GetString445()
        {
            return DecodedStrings[445] ?? Decode(445, 8844, 28);
        }

        public static string GetString446()
        {
            return DecodedStrings[446] ?? Decode(446, 8872, 8);
        }

        public static string GetString447()
        {
            return DecodedStrings[447] ?? Decode(447, 8880, 21);
        }

        public static string GetString448()
        {
            return DecodedStrings[448] ?? Decode(448, 8901, 16);
        }

        public static string GetString449()
        {
            return DecodedStrings[449] ?? Decode(449, 8917, 27);
        }

        /// <summary>
        /// A 36-byte slice, 8944 through 8979. Entry 451 starts at 8980.
        /// </summary>
        public static string GetString450()
        {
            return DecodedStrings[450] ?? Decode(450, 8944, 36);
        }

        public static string GetString451()
        {
            return DecodedStrings[451] ?? Decode(451, 8980, 17);
        }

        public static string GetString452()
        {
            return DecodedStrings[452] ?? Decode(452, 8997, 19);
        }

        public static string GetString453()
        {
            return DecodedStrings[453] ?? Decode(453, 9016, 15);
        }

        public static string GetString454()
        {
            return DecodedStrings[454] ?? Decode(454, 9031, 19);
        }

        public static string GetString455()
        {
            return DecodedStrings[455] ?? Decode(455, 9050, 15);
        }

        /// <summary>
        /// Slot 456 is the highest index that fits the 457-slot cache. The entry starts at 9065 =
        /// 9050 + 15, right after entry 455, and reads 27 bytes, 9065 through 9091.
        /// </summary>
        public static string GetString456()
        {
            return DecodedStrings[456] ?? Decode(456, 9065, 27);
        }

        /// <summary>
        /// The runtime runs a type's explicit static constructor once, before the first access to
        /// any of its static members. That means both arrays exist, and the XOR pass has finished,
        /// before any accessor reaches the ?? check or Decode.
        /// </summary>
        static StringTable()
        {
            // 457 slots, one for each accessor from GetString000 through GetString456. All slots
            // start as null, so the first call to any accessor goes through Decode.
            DecodedStrings = new string[457];
            // The literal holds the bytes in masked form. They are not UTF-8 text until the loop
            // below has rewritten each one.
            EncodedData = new byte[]
            {
                209, 208, 136, 204, 195, 206, 197, 193, 130, 158, 128, 218, 150, 218, 136, 133, 202, 218, 203, 202,
                201, 208, 206, 217, 146, 142, 144, 202, 135, 202, 152, 149, 237, 228, 252, 251, 251, 234, 211, 224,
                231, 247, 225, 222, 245, 226, 231, 240, 232, 242, 236, 224, 190, 162, 188, 230, 160, 238, 176, 236,
                235, 236, 180, 232, 145, 144, 200, 155, 139, 137, 158, 136, 145, 139, 191, 149, 137, 140, 129, 139,
                218, 198, 216, 130, 206, 130, 220, 128, 143, 136, 139, 209, 134, 168, 129, 134, 175, 185, 151, 186,
                171, 188, 191, 164, 173, 173, 159, 168, 162, 231, 249, 229, 161, 235, 165, 245, 254, 175, 131, 168,
                161, 182, 162, 142, 191, 179, 244, 232, 10, 80, 25, 84, 2, 15, 92, 114, 74, 66, 82, 69,
                81, 70, 86, 64, 101, 82, 92, 25, 3, 31, 71, 15, 79, 31, 16, 65, 105, 83, 81, 67,
                99, 104, 109, 86, 96, 110, 97, 104, 34, 62, 32, 122, 53, 122, 40, 37, 106, 68, 121, 105,
                110, 64, 114, 124, 127, 118, 48, 44, 54, 108, 32, 104, 70, 75, 24, 54, 2, 0, 11, 4,
                12, 60, 20, 14, 13, 2, 10, 69, 71, 91, 3, 76, 3, 95, 1, 0, 9, 8, 80, 1,
                41, 4, 17, 6, 57, 34, 39, 39, 17, 38, 40, 109, 127, 99, 59, 113, 59, 107, 100, 53,
                5, 55, 55, 62, 55, 49, 3, 41, 61, 56, 53, 63, 118, 106, 116, 46, 155, 214, 136, 212,
                211, 212, 215, 141, 209, 215, 193, 213, 211, 212, 132, 152, 154, 192, 136, 196, 146, 159, 217, 197,
                194, 218, 194, 212, 197, 232, 213, 193, 170, 182, 168, 242, 191, 242, 160, 173, 247, 243, 228, 224,
                242, 226, 224, 218, 251, 239, 184, 164, 190, 228, 174, 224, 178, 238, 237, 234, 237, 183, 252, 244,
                152, 143, 159, 136, 156, 138, 179, 132, 134, 195, 221, 193, 157, 215, 153, 201, 218, 151, 151, 158,
                151, 145, 163, 137, 157, 152, 149, 159, 214, 202, 212, 142, 251, 182, 232, 180, 179, 180, 183, 237,
                183, 176, 165, 179, 153, 174, 160, 229, 231, 251, 163, 233, 163, 243, 252, 184, 191, 178, 185, 189,
                246, 234, 244, 174, 27, 86, 4, 9, 70, 78, 94, 73, 85, 66, 82, 68, 121, 78, 64, 5,
                7, 27, 67, 11, 67, 19, 28, 84, 66, 108, 81, 85, 82, 69, 81, 70, 121, 43, 53, 41,
                117, 60, 113, 33, 34, 111, 111, 102, 111, 105, 91, 113, 115, 118, 125, 57, 35, 63, 103, 41,
                111, 63, 48, 114, 100, 114, 117, 97, 15, 15, 55, 8, 26, 79, 81, 77, 25, 86, 29, 65,
                27, 26, 45, 11, 11, 14, 17, 11, 7, 62, 12, 13, 51, 3, 0, 36, 6, 19, 21, 1,
                47, 56, 33, 39, 63, 58, 37, 63, 59, 171, 239, 227, 162, 252, 243, 28, 51, 56, 48, 60,
                48, 22, 50, 44, 39, 58, 34, 40, 191, 215, 236, 189, 20, 27, 64, 6, 12, 75, 23, 26,
                253, 240, 197, 213, 211, 215, 251, 139, 223, 195, 221, 150, 232, 250, 238, 228, 225, 250, 252, 244,
                248, 227, 148, 154, 217, 222, 216, 217, 220, 202, 223, 222, 207, 208, 199, 195, 201, 223, 193, 214,
                186, 180, 214, 214, 204, 218, 207, 201, 211, 193, 196, 177, 185, 212, 216, 218, 185, 174, 169, 185,
                190, 163, 165, 174, 163, 183, 169, 174, 168, 180, 196, 202, 188, 180, 170, 186, 187, 188, 176, 178,
                161, 182, 177, 161, 166, 187, 189, 182, 139, 159, 129, 134, 128, 156, 236, 226, 140, 140, 146, 132,
                149, 147, 133, 151, 142, 154, 136, 137, 146, 150, 159, 156, 134, 154, 159, 159, 133, 165, 161, 187,
                75, 88, 204, 145, 149, 200, 132, 166, 199, 153, 175, 199, 189, 147, 194, 179, 138, 222, 183, 175,
                216, 137, 180, 210, 142, 169, 214, 131, 151, 209, 168, 188, 226, 133, 191, 236, 176, 152, 233, 163,
                139, 235, 163, 132, 224, 154, 135, 236, 131, 139, 67, 88, 110, 111, 73, 109, 118, 114, 100, 116,
                75, 55, 243, 129, 194, 141, 224, 222, 139, 224, 250, 139, 212, 235, 133, 207, 239, 143, 199, 224,
                158, 195, 195, 158, 214, 244, 153, 199, 253, 149, 235, 197, 144, 225, 196, 144, 238, 250, 160, 253,
                235, 160, 240, 215, 164, 212, 224, 167, 245, 210, 161, 213, 245, 190, 210, 241, 187, 241, 213, 181,
                241, 214, 183, 249, 221, 178, 238, 218, 241, 234, 216, 217, 251, 223, 200, 204, 214, 198, 253, 129,
                67, 55, 11, 64, 48, 19, 93, 23, 55, 87, 31, 56, 85, 27, 59, 84, 12, 56, 81, 17,
                59, 99, 60, 44, 180, 175, 215, 204, 242, 243, 213, 241, 226, 230, 240, 224, 199, 187, 125, 61,
                19, 122, 20, 43, 119, 61, 25, 121, 53, 18, 113, 25, 111, 14, 96, 89, 206, 191, 158, 130,
                133, 145, 129, 140, 162, 134, 144, 132, 218, 30, 92, 72, 22, 75, 89, 199, 210, 157, 159, 220,
                149, 150, 151, 157, 175, 250, 230, 249, 224, 255, 183, 253, 191, 237, 187, 240, 187, 233, 191, 247,
                167, 244, 226, 131, 177, 177, 185, 243, 155, 183, 181, 191, 162, 190, 178, 188, 79, 89, 93, 89,
                74, 78, 88, 72, 12, 79, 79, 70, 125, 92, 20, 31, 67, 66, 65, 64, 19, 114, 113, 16,
                86, 87, 16, 121, 126, 13, 89, 88, 48, 120, 123, 116, 83, 47, 119, 60, 127, 14, 10, 116,
                118, 99, 101, 113, 127, 53, 114, 106, 113, 113, 112, 124, 102, 118, 99, 101, 56, 125, 103, 122,
                4, 24, 13, 26, 29, 6, 3, 3, 132, 255, 233, 135, 243, 239, 131, 255, 254, 147, 214, 221,
                150, 208, 253, 153, 201, 215, 151, 248, 250, 147, 204, 248, 162, 200, 245, 173, 246, 245, 171, 228,
                248, 34, 53, 53, 46, 43, 43, 38, 59, 55, 7, 62, 63, 51, 48, 56, 32, 42, 15, 39,
                51, 37, 39, 60, 197, 197, 134, 195, 221, 192, 194, 234, 195, 207, 204, 196, 212, 222, 241, 213,
                222, 218, 204, 220, 205, 198, 197, 196, 203, 158, 253, 252, 155, 211, 208, 149, 194, 195, 178, 228,
                227, 105, 16, 39, 103, 45, 9, 105, 37, 2, 97, 21, 18, 126, 33, 47, 123, 15, 20, 120,
                43, 37, 117, 51, 8, 126, 19, 26, 15, 103, 109, 201, 149, 223, 145, 2, 94, 121, 155, 208,
                155, 199, 159, 215, 135, 212, 131, 202, 131, 223, 135, 201, 200, 195, 222, 193, 139, 210, 17, 101,
                66, 46, 113, 127, 43, 109, 82, 36, 69, 76, 37, 77, 67, 231, 43, 121, 64, 62, 67, 103,
                59, 101, 79, 56, 94, 86, 143, 183, 163, 187, 184, 138, 207, 174, 128, 192, 169, 160, 201, 161,
                167, 3, 127, 69, 67, 75, 80, 68, 101, 222, 154, 167, 215, 184, 179, 216, 190, 182, 16, 31,
                82, 85, 26, 87, 107, 96, 83, 78, 111, 99, 96, 104, 112, 122, 85, 113, 98, 102, 112, 96,
                71, 59, 253, 183, 146, 249, 137, 169, 247, 136, 174, 244, 172, 132, 241, 187, 227, 131, 203, 236,
                139, 193, 224, 139, 234, 243, 59, 38, 7, 11, 8, 0, 8, 2, 45, 9, 26, 30, 8, 24,
                47, 83, 149, 223, 250, 145, 225, 193, 175, 208, 246, 172, 244, 220, 170, 214, 253, 165, 205, 227,
                163, 227, 245, 173, 238, 254, 98, 121, 112, 37, 53, 45, 183, 221, 219, 182, 234, 254, 177, 217,
                47, 78, 46, 44, 72, 29, 13, 75, 62, 42, 70, 40, 24, 66, 44, 21, 154, 149, 220, 219,
                158, 89, 42, 58, 86, 8, 6, 129, 237, 240, 213, 217, 230, 238, 250, 240, 219, 255, 232, 236,
                246, 230, 221, 161, 98, 56, 25, 96, 55, 3, 125, 2, 32, 122, 38, 14, 117, 26, 24, 119,
                10, 59, 113, 49, 91, 3, 92, 76, 212, 207, 194, 159, 208, 205, 132, 132, 144, 3, 92, 110,
                18, 70, 69, 28, 98, 79, 25, 96, 114, 23, 72, 124, 30, 116, 73, 17, 114, 113, 47, 96,
                116, 173, 173, 190, 167, 150, 178, 173, 145, 174, 170, 246, 232, 132, 136, 171, 177, 188, 185, 174,
                161, 188, 162, 129, 164, 184, 183, 176, 89, 88, 71, 91, 103, 75, 123, 68, 76, 16, 18, 126,
                100, 70, 87, 64, 120, 84, 89, 75, 90, 108, 89, 79, 91, 82, 92, 127, 67, 90, 86, 80,
                120, 92, 97, 103, 61, 61, 83, 79, 75, 76, 83, 125, 85, 66, 72, 64, 89, 79, 56, 57,
                88, 77, 83, 80, 50, 62, 94, 248, 140, 135, 252, 130, 229, 141, 240, 215, 137, 203, 214, 66,
                43, 13, 17, 20, 15, 21, 29, 36, 10, 11, 67, 26, 17, 18, 12, 18, 28, 22, 30, 5,
                89, 27, 27, 18, 35, 37, 63, 32, 32, 43, 35, 58, 108, 59, 33, 44, 42, 161, 216, 239,
                188, 248, 216, 191, 235, 212, 185, 213, 226, 187, 245, 238, 190, 248, 249, 189, 5, 6, 65, 54,
                29, 64, 16, 33, 74, 12, 23, 68, 35, 47, 65, 11, 51, 83, 27, 60, 158, 232, 213, 211,
                214, 220, 199, 194, 150, 95, 17, 10, 98, 36, 37, 97, 33, 34, 101, 18, 49, 102, 12, 4,
                101, 7, 6, 97, 37, 6, 125, 52, 6, 122, 32, 29, 116, 15, 42, 116, 6, 56, 113, 31,
                66, 3, 70, 87, 9, 82, 66, 8, 70, 82, 8, 85, 67, 8, 88, 127, 18, 85, 70, 30,
                67, 81, 25, 89, 67, 27, 68, 84, 16, 90, 87, 16, 114, 115, 47, 104, 96, 42, 98, 87,
                42, 101, 65, 39, 117, 111, 45, 81, 90, 62, 101, 74, 59, 86, 81, 53, 102, 117, 53, 94,
                97, 50, 109, 99, 207, 163, 175, 207, 163, 141, 196, 153, 132, 198, 175, 150, 195, 183, 179, 202,
                134, 164, 222, 138, 150, 214, 168, 189, 218, 135, 150, 212, 185, 128, 27, 124, 100, 122, 125, 96,
                124, 118, 77, 125, 114, 56, 99, 110, 107, 119, 107, 107, 127, 117, 108, 54, 109, 122, 104, 105,
                123, 125, 119, 98, 97, 126, 122, 113, 5, 28, 70, 17, 15, 2, 0, 139, 254, 207, 133, 253,
                214, 130, 255, 219, 159, 193, 235, 157, 198, 242, 153, 208, 234, 150, 236, 217, 147, 213, 234, 156,
                205, 196, 173, 210, 240, 170, 246, 222, 166, 251, 205, 164, 235, 223, 161, 217, 242, 190, 250, 199,
                183, 216, 211, 184, 201, 237, 181, 235, 197, 177, 194, 210, 78, 16, 30, 76, 18, 45, 73, 21,
                26, 229, 201, 205, 195, 201, 197, 200, 223, 134, 131, 233, 223, 204, 207, 202, 221, 193, 212, 140,
                141, 244, 219, 219, 228, 238, 235, 253, 231, 224, 226, 176, 241, 235, 225, 243, 227, 227, 191, 215,
                255, 250, 252, 214, 240, 243, 229, 160, 230, 225, 229, 244, 173, 212, 251, 251, 132, 142, 139, 157,
                135, 128, 130, 208, 145, 139, 129, 147, 131, 131, 191, 162, 155, 151, 148, 156, 140, 134, 177, 152,
                128, 148, 149, 172, 214, 18, 100, 125, 47, 114, 126, 44, 106, 126, 36, 121, 103, 249, 224, 36,
                93, 121, 35, 76, 93, 128, 159, 184, 178, 179, 185, 175, 171, 158, 181, 163, 177, 178, 137, 245,
                207, 176, 150, 206, 167, 168, 12, 13, 199, 179, 168, 196, 159, 145, 193, 129, 139, 211, 140, 156,
                4, 31, 213, 166, 180, 214, 160, 185, 22, 104, 93, 81, 81, 76, 105, 101, 98, 106, 126, 116,
                79, 102, 114, 102, 99, 90, 36, 236, 129, 157, 253, 137, 150, 63, 60, 251, 132, 148, 246, 176,
                181, 242, 132, 157, 143, 210, 222, 140, 202, 222, 132, 217, 199, 89, 64, 65, 131, 195, 224, 130,
                234, 253, 157, 221, 207, 151, 200, 216, 72, 83, 47, 23, 31, 27, 17, 6, 21, 40, 32, 60,
                32, 36, 63, 4, 44, 32, 37, 17, 41, 52, 48, 32, 40, 31, 57, 45, 63, 113, 56, 63,
                31, 0, 98, 97, 103, 102, 23, 7, 239, 239, 237, 231, 250, 230, 237, 225, 253, 239, 239, 224,
                226, 248, 226, 228, 243, 247, 253, 253, 218, 207, 221, 205, 219, 236, 223, 195, 233, 209, 221, 217,
                239, 212, 237, 251, 252, 224, 254, 254, 227, 245, 229, 229, 217, 235, 235, 226, 243, 245, 182, 251,
                247, 241, 243, 189, 238, 179, 176, 237, 182, 255, 224, 225, 154, 214, 200, 149, 206, 138, 128, 140,
                146, 144, 133, 133, 185, 138, 151, 216, 212, 202, 141, 151, 149, 145, 147, 138, 156, 128, 149, 130,
                133, 158, 155, 155, 228, 167, 167, 174, 157, 128, 138, 153, 149, 130, 146, 132, 154, 138, 173, 166,
                168, 180, 171, 182, 184, 171, 128, 138, 187, 189, 180, 190, 161, 164, 136, 150, 95, 89, 90, 76,
                64, 91, 122, 72, 80, 80, 73, 78, 72, 123, 118, 80, 84, 98, 81, 90, 86, 90, 82, 116,
                92, 66, 69, 88, 68, 78, 117, 69, 122, 41, 105, 121, 103, 100, 105, 116, 99, 115, 112, 94,
                111, 99, 235, 185, 150, 55, 247, 165, 133, 36, 121, 101, 98, 122, 98, 116, 73, 118, 96, 87,
                15, 10, 26, 12, 28, 10, 20, 29, 7, 17, 18, 14, 20, 56, 0, 0, 9, 24, 10, 16,
                14, 11, 21, 18, 28, 22, 2, 3, 25, 5, 25, 6, 45, 40, 39, 45, 43, 38, 34, 59,
                35, 47, 41, 37, 25, 36, 54, 32, 62, 62, 54, 45, 55, 62, 48, 46, 186, 231, 246, 180,
                217, 224, 178, 221, 60, 78, 7, 47, 73, 15, 45, 68, 54, 58, 72, 14, 9, 210, 215, 192,
                200, 228, 218, 216, 208, 209, 217, 217, 90, 7, 22, 84, 57, 0, 81, 2, 56, 110, 9, 21,
                105, 27, 36, 98, 62, 15, 104, 46, 49, 111, 5, 17, 125, 40, 35, 126, 48, 62, 123, 13,
                20, 118, 1, 9, 243, 239, 228, 252, 152, 142, 155, 182, 143, 155, 137, 149, 146, 138, 146, 132,
                149, 184, 141, 139, 218, 146, 150, 143, 159, 147, 149, 153, 173, 148, 130, 144, 152, 131, 157, 155,
                188, 170, 164, 160, 170, 239, 190, 168, 164, 177, 165, 178, 174, 231, 176, 170, 177, 190, 182, 171,
                187, 185, 174, 184, 161, 187, 143, 165, 185, 188, 177, 187, 117, 69, 71, 93, 113, 73, 67, 88,
                76, 71, 82, 68, 64, 85, 65, 86, 82, 27, 76, 86, 85, 90, 82, 29, 92, 92, 68, 17,
                80, 88, 65, 91, 110, 121, 109, 111, 124, 106, 127, 101, 93, 119, 111, 106, 99, 105, 91, 100,
                118, 105, 125, 120, 122, 102, 67, 104, 97, 118, 116, 101, 121, 124, 113, 123, 74, 3, 9, 26,
                78, 10, 20, 29, 11, 17, 5, 5, 39, 55, 52, 58, 41, 47, 57, 43, 42, 12, 8, 28,
                0, 7, 21, 21, 59, 22, 29, 27, 29, 34, 38, 45, 33, 56, 98, 53, 35, 46, 44, 167,
                218, 237, 172, 235, 228, 188, 229, 247, 45, 58, 46, 43, 55, 33, 51, 48, 60, 54, 101, 54,
                203, 193, 201, 155, 75, 18, 63, 72, 43, 46, 72, 21, 0, 66, 43, 18, 154, 89, 46, 7,
                92, 63, 26, 157, 80, 37, 14, 84, 1, 5, 92, 10, 20, 109, 6, 44, 235, 252, 252, 232,
                241, 236, 240, 228, 245, 232, 247, 230, 255, 245, 236, 248, 232, 240, 255, 248, 252, 231, 241, 231,
                249, 228, 180, 246, 133, 133, 200, 132, 139, 129, 131, 158, 194, 205, 150, 132, 143, 137, 144, 140,
                143, 149, 151, 143, 155, 150, 146, 137, 155, 48, 74, 159, 214, 142, 212, 128, 164, 164, 232, 176,
                238, 186, 162, 237, 183, 173, 175, 225, 179, 169, 177, 171, 181, 174, 182, 169, 191, 188, 183, 231,
                253, 252, 177, 161, 166, 187, 189, 182, 75, 95, 65, 70, 64, 21, 0, 1, 14, 12, 114, 68,
                85, 72, 81, 87, 89, 94, 75, 22, 81, 81, 80, 84, 92, 86, 30, 65, 88, 80, 68, 84,
                105, 96, 50, 38, 33, 110, 124, 125, 110, 106, 99, 96, 114, 110, 107, 107, 32, 55, 52, 53,
                49, 77, 121, 110, 125, 102, 98, 114, 115, 100, 59, 122, 12, 13, 4, 0, 0, 10, 66, 29,
                12, 4, 133, 253, 206, 128, 222, 218, 157, 221, 195, 158, 196, 192, 51, 27, 20, 31, 25, 31,
                19, 54, 26, 28, 39, 42, 60, 32, 33, 33, 170, 218, 226, 165, 243, 212, 174, 248, 218, 163,
                212, 254, 189, 209, 238, 185, 192, 208, 183, 217, 241, 180, 207, 255, 116, 189, 21, 53, 78, 39,
                11, 74, 8, 28, 74, 23, 5, 68, 17, 21, 65, 45, 61, 93, 53, 27, 91, 55, 12, 91,
                46, 62, 85, 59, 23, 82, 45, 29, 101, 55, 18, 111, 0, 7, 106, 16, 1, 106, 42, 13,
                110, 40, 5, 99, 0, 25, 124, 33, 19, 122, 19, 50, 117, 7, 56, 126, 42, 27, 124, 58,
                93, 12, 69, 96, 11, 81, 105, 4, 101, 110, 6, 119, 86, 15, 91, 123, 28, 117, 93, 28,
                67, 108, 25, 116, 127, 21, 108, 124, 19, 125, 85, 16, 83, 99, 32, 118, 80, 41, 66, 104,
                39, 103, 113, 41, 114, 98, 43, 121, 86, 51, 119, 110, 56, 124, 92, 59, 77, 118, 54, 77,
                91, 50, 94, 116, 207, 178, 128, 192, 174, 166, 202, 166, 139, 192, 160, 163, 192, 176, 132, 205,
                133, 165, 222, 183, 155, 50, 54, 29, 18, 19, 16, 17, 22, 23, 20, 21, 42, 43, 40, 41,
                46, 47, 44, 45, 34, 35, 32, 33, 38, 39, 36, 86, 95, 87, 93, 90, 74, 63, 123, 51,
                85, 81, 113, 99, 117, 120, 112, 112, 70, 75, 15, 71, 41, 33, 13, 0, 7, 59, 76, 65,
                1, 73, 35, 55, 15, 23, 29, 11, 82, 95, 9, 83, 39, 61, 17, 28, 19, 91, 84, 1,
                100, 25, 28, 48, 62, 42, 2, 44, 47, 38, 108, 76, 76, 103, 100, 101, 122, 123, 120, 121,
                126, 127, 124, 125, 114, 115, 112, 113, 118, 119, 116, 117, 138, 139, 136, 137, 142, 143, 140, 141,
                130, 131, 128, 129, 193, 137, 227, 246, 219, 215, 221, 233, 204, 214, 223, 216, 158, 147, 215, 159,
                241, 255, 193, 220, 218, 249, 225, 234, 235, 204, 227, 248, 236, 247, 172, 161, 225, 169, 195, 205,
                239, 242, 200, 235, 247, 252, 249, 144, 152, 179, 176, 177, 182, 183, 180, 181, 202, 203, 200, 201,
                206, 207, 204, 205, 194, 195, 192, 193, 198, 199, 196, 197, 218, 189, 170, 182, 179, 223, 177, 174,
                173, 180, 191, 190, 178, 187, 189, 166, 158, 235, 175, 196, 196, 239, 236, 237, 226, 227, 224, 225,
                230, 231, 228, 229, 250, 251, 248, 249, 254, 255, 252, 253, 242, 243, 240, 241, 246, 155, 145, 147,
                126, 11, 98, 102, 103, 97, 12, 96, 113, 124, 117, 111, 111, 115, 104, 108, 105, 111, 24, 76,
                30, 112, 114, 29, 85, 29, 119, 100, 88, 94, 64, 21, 55, 43, 125, 39, 91, 65, 121, 96,
                65, 108, 100, 100, 11, 13, 36, 37, 58, 59, 56, 57, 62, 63, 60, 61, 50, 51, 48, 49,
                54, 55, 52, 53, 74, 75, 72, 73, 78, 79, 32, 40, 36, 55, 64, 43, 41, 46, 42, 69,
                55, 40, 39, 62, 49, 48, 56, 41, 43, 35, 53, 61, 63, 36, 32, 85, 62, 107, 7, 7,
                110, 40, 98, 10, 1, 47, 33, 50, 53, 103, 121, 101, 46, 117, 10, 13, 39, 47, 57, 30,
                61, 55, 53, 92, 92, 119, 116, 117, 138, 139, 136, 137, 142, 143, 140, 141, 130, 131, 128, 129,
                134, 135, 132, 133, 154, 155, 152, 153, 158, 232, 244, 248, 224, 246, 144, 214, 152, 240, 246, 212,
                248, 232, 231, 237, 235, 175, 177, 173, 194, 225, 225, 243, 229, 232, 224, 224, 218, 249, 249, 235,
                253, 240, 248, 248, 244, 242, 249, 253, 227, 229, 241, 187, 157, 138, 158, 15, 114, 69, 10, 100,
                92, 6, 104, 81, 14, 72, 65, 3, 103, 90, 31, 89, 127, 24, 102, 121, 23, 102, 118, 20,
                101, 118, 27, 73, 75, 45, 84, 99, 40, 70, 114, 40, 74, 115, 40, 110, 99, 33, 89, 100,
                61, 123, 89, 62, 68, 91, 57, 72, 84, 54, 67, 80, 152, 184, 244, 176, 68, 72, 71, 71,
                90, 93, 77, 73, 77, 3, 15, 1, 192, 187, 142, 195, 179, 133, 221, 177, 142, 76, 73, 94,
                81, 86, 67, 66, 24, 64, 85, 67, 77, 73, 105, 123, 109, 96, 104, 104, 69, 77, 97, 108,
                99, 95, 67, 87, 111, 119, 125, 107, 75, 81, 125, 112, 119, 65, 68, 104, 102, 114, 90, 116,
                7, 14, 47, 58, 15, 3, 9, 61, 16, 10, 3, 4, 33, 47, 17, 12, 42, 9, 17, 26,
                27, 60, 19, 8, 28, 7, 55, 57, 3, 30, 36, 7, 35, 40, 45, 10, 141, 252, 40, 36,
                37, 44, 122, 97, 76, 3, 33, 54, 57, 41, 49, 41, 61, 54, 159, 238, 60, 105, 112, 91,
                27, 50, 48, 60, 206, 202, 146, 137, 164, 251, 197, 221, 205, 153, 128, 241, 212, 200, 192, 208,
                217, 207, 215, 153, 219, 209, 223, 210, 220, 199, 194, 208, 210, 216, 148, 154, 170, 109, 23, 44,
                102, 32, 46, 107, 10, 19, 101, 11, 25, 252, 180, 191, 220, 169, 229, 221, 251, 236, 248, 248,
                178, 232, 160, 236, 182, 226, 250, 252, 142, 138, 140, 140, 157, 229, 200, 205, 153, 210, 218, 167,
                212, 154, 196, 202, 218, 152, 215, 140, 186, 154, 143, 158, 135, 150, 158, 133, 153, 215, 149, 150,
                190, 162, 190, 166, 238, 224, 236, 41, 126, 91, 38, 66, 102, 32, 80, 90, 60, 78, 80, 211,
                56, 64, 121, 53, 125, 113, 53, 117, 103, 63, 96, 112, 197, 151, 178, 192, 186, 182, 196, 130,
                141, 46, 42, 1, 6, 7, 4, 5, 26, 27, 24, 25, 30, 31, 28, 29, 18, 19, 16, 17,
                22, 23, 20, 102, 79, 71, 77, 74, 90, 47, 65, 73, 81, 66, 76, 68, 69, 72, 81, 75,
                78, 42, 52, 57, 83, 91, 79, 92, 94, 86, 93, 94, 88, 82, 77, 36, 70, 102, 98, 73,
                78, 79, 76, 77, 66, 67, 64, 65, 70, 71, 68, 69, 90, 91, 88, 89, 94, 95, 92, 93,
                82, 83, 80, 81, 86, 87, 57, 49, 25, 10, 4, 12, 13, 0, 25, 3, 22, 113, 108, 97,
                11, 3, 23, 4, 22, 30, 21, 22, 16, 26, 5, 111, 126, 94, 90, 113, 118, 119, 116, 117,
                138, 139, 136, 137, 142, 143, 140, 141, 130, 131, 128, 129, 134, 135, 132, 133, 154, 155, 152, 153,
                158, 159, 241, 249, 225, 242, 252, 244, 245, 248, 225, 251, 222, 184, 164, 169, 195, 203, 223, 204,
                206, 198, 205, 206, 200, 194, 221, 182, 182, 150, 146, 185, 190, 191, 188, 189, 178, 179, 176, 177,
                182, 183, 180, 181, 202, 203, 200, 201, 206, 207, 204, 205, 194, 195, 192, 193, 198, 199, 169, 161,
                169, 186, 180, 188, 189, 176, 169, 179, 166, 199, 220, 209, 187, 179, 167, 180, 134, 142, 133, 134,
                128, 138, 149, 249, 238, 206, 202, 225, 230, 231, 228, 229, 250, 251, 248, 249, 254, 255, 252, 253,
                242, 243, 240, 241, 246, 247, 244, 245, 10, 11, 8, 9, 14, 15, 97, 105, 113, 98, 108, 100,
                101, 104, 113, 107, 110, 14, 20, 25, 115, 123, 111, 124, 126, 118, 125, 126, 120, 114, 109, 0,
                38, 6, 2, 41, 46, 47, 44, 45, 34, 35, 32, 33, 38, 39, 36, 37, 58, 59, 56, 57,
                62, 63, 60, 61, 50, 51, 48, 49, 54, 55, 89, 81, 57, 42, 36, 44, 45, 32, 57, 35,
                54, 85, 76, 65, 43, 35, 55, 36, 54, 62, 53, 54, 48, 58, 37, 75, 127, 121, 80, 81,
                86, 87, 84, 85, 106, 107, 104, 105, 110, 111, 108, 109, 98, 99, 96, 97, 102, 103, 2, 23,
                21, 22, 120, 20, 13, 0, 15, 28, 30, 22, 15, 18, 14, 3, 21, 23, 230, 238, 236, 224,
                224, 232, 161, 167, 130, 131, 128, 129, 134, 135, 132, 133, 154, 155, 152, 153, 158, 159, 156, 157,
                146, 147, 144, 145, 225, 255, 241, 231, 207, 171, 203, 203, 207, 221, 207, 194, 198, 198, 160, 188,
                166, 199, 230, 228, 232, 248, 247, 253, 251, 210, 216, 206, 211, 223, 213, 210, 217, 194, 218, 193,
                145, 219, 149, 164, 170, 188, 173, 161, 167, 174, 175, 175, 163, 190, 159, 213, 135, 171, 153, 154,
                149, 223, 135, 205, 143, 211, 133, 223, 214, 215, 208, 213, 177, 250, 242, 143, 252, 178, 236, 237,
                234, 231, 224, 186, 244, 253, 130, 247, 167, 244, 173, 240, 151, 177, 173, 168, 187, 161, 169, 144,
                166, 167, 250, 134, 69, 94, 70, 77, 93, 1, 127, 98, 100, 119, 119, 96, 116, 98, 120, 108,
                84, 74, 77, 80, 76, 70, 125, 77, 66, 127, 81, 66, 66, 115, 85, 65, 111, 114, 113, 112,
                119, 34, 65, 64, 47, 103, 100, 69, 103, 110, 104, 124, 75, 110, 125, 107, 119, 122, 111, 73,
                125, 103, 113, 125, 71, 98, 113, 103, 3, 14, 27, 63, 11, 29, 31, 4, 161, 208, 14, 65,
                128, 202, 199, 128, 230, 211, 156, 193, 245, 151, 193, 192, 151, 232, 206, 148, 204, 228, 90, 91,
                100, 173, 229, 234, 171, 211, 228, 171, 217, 247, 166, 215, 246, 105, 106, 107, 188, 246, 251, 188,
                194, 247, 184, 229, 217, 187, 237, 236, 120, 121, 122, 122, 217, 134, 133, 147, 131, 130, 215, 157,
                223, 76, 28, 59, 221, 150, 217, 138, 193, 137, 197, 153, 197, 140, 134, 141, 156, 131, 205, 148,
                150, 151, 207, 129, 247, 171, 168, 108, 7, 38, 104, 48, 27, 163, 251, 180, 251, 167, 164, 165,
                186, 126, 17, 48, 122, 34, 5, 189, 191, 190, 170, 188, 187, 113, 57, 54, 15, 119, 64, 13,
                86, 100, 4, 80, 95, 7, 88, 90, 1, 79, 111, 0, 64, 116, 30, 98, 74, 25, 106, 77,
                220, 221, 222, 21, 78, 76, 19, 93, 65, 46, 114, 70, 40, 84, 120, 43, 84, 115, 224, 186,
                246, 186, 43, 121, 64, 160, 233, 164, 241, 164, 238, 160, 242, 168, 227, 235, 230, 249, 228, 168,
                15, 11, 8, 82, 26, 82, 12, 13, 199, 170, 137, 197, 155, 190, 4, 94, 15, 70, 220, 129,
                133, 216, 148, 182, 215, 137, 191, 215, 173, 131, 210, 163, 186, 43, 236, 177, 133, 231, 177, 176,
                231, 152, 190, 228, 188, 148, 224, 189, 145, 243, 165, 164, 251, 154, 180, 244, 149, 156, 245, 157,
                147, 55, 240, 173, 225, 131, 213, 212, 139, 205, 242, 132, 229, 236, 133, 237, 227, 71, 128, 221,
                241, 147, 197, 196, 94, 79, 82, 77, 66, 83, 55, 51, 70, 89, 68, 85, 7, 9, 104, 2,
                12, 111, 14, 54, 114, 121, 112, 113, 59, 125, 63, 116, 96, 107, 104, 36, 100, 36, 110, 103,
                98, 99, 45, 42, 102, 109, 100, 101, 215, 145, 211, 152, 148, 159, 156, 208, 241, 198, 204, 196,
                197, 211, 193, 193, 233, 222, 202, 207, 219, 205, 89, 10, 0, 86, 56, 54, 80, 58, 22, 149,
                238, 239, 165, 196, 195, 162, 245, 244, 251, 250, 160, 201, 206, 189, 233, 232, 160, 232, 235, 250,
                251, 237, 243, 249, 253, 224, 228, 227, 243, 228, 247, 224, 139, 159, 154, 134, 141, 134, 130, 142,
                141, 144, 133, 136, 149, 148, 141, 128, 142, 158, 151, 154, 150, 144, 146, 136, 151, 133, 149, 149,
                159, 146, 142, 154, 164, 168, 173, 173, 161, 172, 169, 185, 176, 166, 163, 164, 165, 166, 176, 170,
                168, 184, 189, 168, 171, 182, 178, 190, 183, 183, 185, 180, 181, 190, 167, 22, 131, 66, 91, 77,
                71, 74, 79, 68, 81, 74, 69, 85, 67, 67, 77, 64, 89, 82, 87, 90, 86, 80, 88, 84,
                87, 80, 89, 95, 67, 82, 66, 80, 124, 110, 97, 103, 122, 106, 122, 104, 107, 109, 116, 104,
                98, 196, 183, 118, 108, 126, 113, 119, 106, 118, 104, 111, 209, 186, 99, 103, 115, 126, 122, 97,
                3, 8, 29, 8, 26, 29, 3, 27, 7, 10, 14, 21, 15, 4, 13, 11, 25, 20, 14, 28,
                23, 17, 8, 20, 1, 176, 217, 24, 5, 1, 17, 28, 36, 63, 33, 58, 39, 42, 56, 40,
                52, 38, 41, 47, 50, 46, 43, 38, 50, 52, 46, 60, 55, 49, 40, 52, 60, 38, 53, 39,
                51, 35, 38, 48, 195, 197, 220, 200, 205, 218, 205, 223, 199, 205, 212, 192, 197, 206, 202, 198,
                207, 222, 214, 205, 223, 204, 217, 206, 215, 221, 196, 208, 197, 210, 192, 208, 228, 255, 233, 230,
                237, 231, 233, 227, 246, 226, 238, 238, 240, 226, 234, 241, 251, 248, 241, 252, 240, 235, 243, 249,
                253, 224, 243, 248, 243, 249, 224, 250, 153, 159, 154, 140, 157, 140, 133, 136, 140, 151, 143, 146,
                133, 146, 133, 145, 136, 148, 155, 144, 155, 145, 136, 146, 129, 130, 133, 152, 152, 158, 145, 155,
                190, 164, 187, 186, 171, 166, 191, 174, 171, 166, 174, 181, 169, 180, 183, 160, 174, 190, 187, 176,
                187, 177, 168, 178, 161, 188, 179, 185, 185, 180, 189, 176, 68, 95, 71, 90, 64, 64, 90, 72,
                65, 74, 69, 79, 82, 72, 87, 80, 84, 27, 85, 80, 82, 83, 255, 142, 92, 19, 16, 92,
                95, 91, 88, 90, 100, 110, 123, 41, 99, 102, 96, 45, 34, 110, 105, 109, 38, 40, 77, 107,
                107, 110, 113, 107, 103, 94, 108, 109, 41, 112, 127, 124, 102, 120, 122, 112, 4, 31, 71, 4,
                15, 6, 2, 26, 11, 13, 4, 14, 17, 73, 28, 4, 23, 23, 27, 16, 27, 17, 92, 4,
                82, 150, 255, 224, 145, 249, 196, 145, 242, 240, 175, 225, 197, 170, 246, 194, 164, 213, 240, 166,
                207, 207, 162, 217, 246, 123, 183, 229, 210, 186, 219, 219, 183, 247, 215, 181, 238, 220, 188, 232,
                23, 133, 134, 135, 74, 23, 23, 74, 10, 40, 69, 27, 41, 65, 63, 17, 92, 45, 8, 92,
                26, 14, 84, 9, 23, 92, 12, 43, 83, 25, 61, 93, 41, 14, 109, 5, 11, 107, 52, 6,
                106, 62, 61, 100, 34, 54, 108, 49, 63, 127, 32, 34, 121, 55, 23, 120, 40, 28, 176, 177,
                114, 47, 31, 125, 87, 86, 13, 71, 98, 9, 100, 125, 13, 95, 108, 7, 75, 68, 1, 121,
                82, 30, 86, 112, 22, 92, 121, 18, 78, 127, 21, 95, 122, 17, 124, 101, 47, 91, 70, 45,
                114, 85, 36, 74, 104, 38, 74, 105, 47, 64, 73, 35, 76, 107, 48, 102, 69, 58, 89, 120,
                58, 124, 114, 53, 109, 96, 51, 102, 145, 204, 147, 182, 0, 1, 2, 201, 154, 152, 199, 137,
                173, 194, 158, 170, 220, 160, 140, 223, 168, 143, 217, 153, 131, 219, 132, 148, 217, 139, 184, 221,
                165, 188, 239, 161, 131, 234, 156, 131, 235, 132, 141, 233, 169, 146, 95, 68, 106, 107, 77, 105,
                122, 126, 104, 120, 79, 51, 246, 138, 162, 241, 130, 165, 143, 207, 217, 129, 218, 202, 86, 77,
                76, 7, 15, 22, 8, 11, 11, 4, 30, 32, 57, 9, 14, 42, 12, 25, 19, 7, 21, 44,
                86, 146, 218, 252, 162, 232, 205, 172, 194, 202, 168, 245, 201, 171, 253, 252, 163, 227, 245, 173,
                238, 254, 120, 17, 10, 11, 12, 125, 41, 99, 45, 107, 118, 44, 101, 40, 241, 234, 216, 217,
                251, 223, 200, 204, 214, 198, 253, 129, 67, 9, 45, 77, 25, 62, 93, 53, 59, 91, 4, 54,
                90, 14, 13, 84, 24, 59, 82, 61, 26, 177, 168, 182, 250, 178, 215, 204, 242, 243, 213, 241,
                226, 230, 240, 224, 199, 187, 125, 22, 15, 120, 18, 45, 116, 5, 32, 118, 31, 31, 114, 9,
                70, 203, 179, 168, 158, 159, 185, 157, 134, 130, 148, 132, 187, 199, 2, 93, 127, 30, 117, 108,
                24, 92, 124, 27, 109, 86, 21, 85, 71, 31, 64, 80, 234, 241, 232, 44, 115, 92, 41, 68,
                79, 37, 114, 96, 32, 91, 77, 35, 70, 82, 62, 76, 86, 56, 69, 102, 55, 110, 69, 53,
                106, 77, 60, 122, 183, 204, 177, 146, 203, 146, 185, 197, 150, 133, 197, 174, 145, 194, 147, 151,
                223, 179, 191, 223, 179, 157, 211, 129, 190, 214, 191, 167, 208, 129, 188, 211, 157, 172, 236, 181,
                148, 231, 163, 144, 229, 184, 173, 231, 154, 152, 225, 184, 137, 254, 145, 148, 249, 134, 167, 248,
                175, 134, 244, 173, 140, 255, 187, 136, 140, 252, 200, 143, 221, 250, 132, 234, 200, 134, 234, 201,
                129, 220, 201, 131, 230, 228, 151, 197, 242, 151, 211, 202, 155, 244, 253, 151, 224, 199, 147, 236,
                241, 174, 245, 220, 26, 0, 7, 8, 12, 28, 18, 4, 0, 21, 1, 22, 18, 4, 11, 13,
                31, 13, 8, 45, 55, 61, 52, 56, 56, 48, 0, 26, 225, 238, 230, 246, 252, 234, 234, 255,
                231, 240, 232, 254, 224, 230, 237, 233, 255, 255, 203, 220, 205, 204, 213, 210, 220, 236, 194, 212,
                220, 210, 215, 193, 239, 239, 252, 236, 227, 255, 227, 255, 227, 241, 249, 222, 224, 230, 237, 233,
                239, 233, 253, 126, 7, 36, 121, 32, 7, 119, 44, 11, 126, 56, 9, 114, 81, 70, 14, 117,
                113, 10, 127, 96, 7, 89, 116, 5, 94, 106, 1, 75, 118, 29, 109, 77, 25, 102, 71, 24,
                79, 102, 24, 69, 80, 18, 123, 66, 47, 124, 122, 44, 70, 72, 42, 64, 96, 44, 124, 77,
                35, 120, 121, 34, 79, 126, 62, 78, 121, 59, 96, 71, 58, 124, 77, 54, 109, 122, 50, 73,
                181, 204, 147, 186, 200, 177, 176, 121, 109, 104, 101, 111, 121, 117, 97, 99, 104, 126, 107, 113,
                97, 108, 105, 126, 113, 118, 99, 98, 69, 66, 87, 86, 111, 120, 123, 112, 119, 118, 117, 64,
                79, 103, 100, 73, 78, 106, 105, 118, 105, 92, 121, 117, 114, 122, 110, 100, 86, 81, 79, 74,
                81, 118, 120, 121, 15, 25, 17, 60, 30, 11, 13, 25, 7, 62, 64, 133, 222, 236, 140, 216,
                199, 91, 157, 254, 248, 154, 216, 250, 150, 203, 251, 153, 203, 202, 90, 91, 100, 173, 229, 234,
                171, 211, 228, 165, 229, 224, 165, 207, 205, 161, 233, 230, 191, 199, 240, 188, 240, 214, 180, 254,
                215, 182, 213, 249, 191, 208, 219, 176, 38, 46, 136, 79, 3, 12, 73, 49, 10, 70, 48, 41,
                67, 30, 18, 64, 24, 37, 81, 62, 49, 90, 48, 56, 146, 232, 247, 208, 218, 219, 209, 199,
                243, 222, 248, 237, 239, 251, 233, 208, 162, 102, 34, 31, 111, 0, 11, 96, 10, 19, 125, 32,
                40, 122, 56, 44, 122, 39, 53, 171, 182, 204, 211, 244, 134, 135, 141, 155, 151, 186, 156, 137,
                131, 151, 133, 188, 198, 2, 70, 123, 19, 124, 119, 217, 136, 132, 204, 128, 210, 22, 96, 121,
                19, 78, 66, 16, 100, 71, 46, 65, 94, 32, 112, 87, 36, 85, 71, 37, 125, 113, 228, 238,
                161, 234, 165, 246, 160, 164, 238, 160, 254, 243, 54, 71, 81, 49, 117, 118, 10, 0, 83, 26,
                83, 0, 82, 86, 22, 94, 123, 102, 71, 75, 72, 64, 72, 66, 109, 73, 90, 94, 72, 88,
                111, 19, 213, 159, 191, 223, 151, 176, 42, 112, 56, 116, 46, 234, 168, 188, 234, 183, 165, 59,
                38, 124, 53, 120, 41, 47, 81, 119, 125, 122, 76, 114, 97, 103, 117, 99, 82, 118, 96, 116,
                53, 13, 29, 5, 2, 48, 95, 89, 76, 7, 2, 79, 28, 14, 20, 62, 61, 26, 20, 21,
                27, 13, 5, 40, 2, 23, 17, 5, 19, 42, 84, 147, 233, 203, 174, 214, 235, 170, 232, 252,
                170, 247, 229, 123, 102, 28, 3, 36, 54, 55, 61, 43, 39, 10, 44, 57, 51, 39, 53, 12,
                118, 179, 236, 222, 66, 22, 21, 76, 10, 30, 68, 25, 7, 131, 232, 245, 242, 247, 132, 222,
                138, 198, 130, 153, 197, 142, 193, 230, 245, 210, 220, 221, 211, 197, 205, 224, 250, 239, 233, 253,
                235, 210, 172, 107, 58, 6, 101, 12, 19, 99, 60, 14, 114, 38, 37, 124, 58, 46, 116, 41,
                55, 179, 117, 38, 36, 114, 27, 3, 12, 93, 96, 15, 67, 76, 9, 113, 74, 11, 79, 90,
                3, 104, 114, 1, 70, 97, 29, 104, 102, 23, 73, 121, 20, 101, 105, 19, 118, 81, 18, 98,
                106, 45, 123, 92, 38, 96, 119, 40, 77, 85, 36, 125, 92, 34, 85, 93, 60, 85, 80, 63,
                67, 92, 51, 97, 94, 59, 127, 102, 49, 127, 89, 48, 186, 165, 193, 174, 163, 199, 131, 184,
                196, 185, 162, 199, 177, 145, 194, 178, 154, 221, 139, 172, 214, 144, 135, 216, 189, 165, 212, 141,
                172, 210, 165, 173, 226, 190, 140, 239, 152, 150, 228, 178, 155, 231, 184, 171, 238, 179, 162, 224,
                149, 172, 240, 166, 134, 249, 174, 188, 244, 143, 153, 244, 170, 151, 253, 149, 240, 131, 199, 203,
                138, 212, 219, 133, 223, 204, 132, 218, 208, 136, 216, 233, 146, 212, 207, 145, 255, 235, 155, 206,
                201, 148, 222, 208, 145, 231, 242, 144, 219, 211, 172, 245, 212, 170, 221, 213, 167, 244, 242, 164,
                206, 247, 162, 217, 197, 180, 228, 213, 182, 240, 235, 181, 211, 199, 183, 226, 237, 176, 250, 244,
                77, 59, 46, 76, 63, 55, 75, 22, 15, 75, 20, 24, 64, 10, 7, 64, 38, 19, 95, 45,
                13, 87, 19, 10, 90, 29, 14, 84, 18, 48, 81, 13, 39, 111, 53, 4, 108, 15, 42, 101,
                44, 61, 101, 37, 1, 98, 60, 40, 126, 38, 21, 126, 10, 44, 116, 50, 37, 118, 52, 32,
                126, 35, 49, 122, 86, 103, 0, 70, 89, 7, 109, 121, 5, 80, 91, 6, 72, 70, 3, 117,
                124, 30, 105, 97, 189, 173, 185, 185, 183, 189, 164, 184, 183, 187, 171, 166, 139, 157, 141, 150,
                136, 142, 133, 129, 135, 135, 176, 179, 169, 179, 161, 166, 174, 190, 188, 134, 173, 171, 179, 175,
                183, 140, 181, 163, 164, 184, 166, 134, 111, 120, 123, 96, 97, 97, 115, 110, 112, 102, 97, 117,
                99, 99, 69, 80, 78, 83, 87, 75, 87, 69, 89, 89, 115, 102, 100, 126, 105, 123, 123, 114,
                67, 69, 87, 90, 90, 78, 94, 89, 67, 86, 84, 78, 89, 75, 75, 66, 83, 85, 71, 74,
                75, 92, 95, 88, 65, 64, 113, 100, 98, 127, 113, 123, 30, 2, 11, 8, 26, 10, 8, 133,
                229, 201, 133, 235, 206, 128, 253, 222, 159, 198, 237, 156, 218, 206, 148, 201, 215, 156, 204, 253,
                158, 216, 195, 147, 233, 203, 174, 214, 235, 167, 248, 235, 167, 204, 247, 164, 233, 193, 163, 229,
                219, 190, 200, 215, 184, 214, 215, 184, 216, 251, 183, 200, 237, 178, 233, 192, 66, 44, 2, 76,
                36, 7, 75, 52, 25, 70, 29, 52, 67, 16, 22, 64, 59, 39, 94, 20, 28, 80, 0, 49,
                90, 28, 7, 87, 21, 55, 82, 42, 47, 99, 60, 47, 107, 0, 59, 104, 45, 5, 103, 33,
                7, 97, 12, 19, 124, 18, 19, 124, 20, 55, 123, 4, 41, 118, 45, 4, 215, 194, 192, 218,
                181, 167, 167, 174, 167, 161, 179, 171, 163, 170, 172, 164, 162, 151, 129, 151, 151, 154, 150, 156,
                144, 139, 163, 155, 147, 154, 156, 132, 132, 146, 19, 72, 91, 44, 115, 85, 40, 85, 78, 41,
                122, 78, 37, 78, 105, 32, 80, 109, 53, 103, 84, 162, 238, 162, 252, 58, 117, 65, 53, 65,
                88, 63, 83, 127, 207, 161, 128, 192, 169, 162, 196, 130, 183, 193, 160, 135, 103, 114, 112, 106,
                101, 119, 119, 126, 119, 113, 99, 111, 119, 103, 98, 104, 210, 140, 185, 208, 150, 163, 239, 164,
                135, 234, 178, 136, 229, 190, 145, 230, 189, 155, 226, 141, 140, 253, 132, 148, 251, 149, 189, 251,
                147, 177, 245, 181, 155, 248, 168, 142, 142, 210, 247, 140, 225, 192, 136, 214, 199, 135, 223, 207,
                128, 243, 221, 141, 206, 221, 157, 246, 201, 154, 211, 251, 149, 211, 241, 148, 230, 249, 146, 252,
                193, 174, 194, 225, 169, 214, 247, 168, 255, 214, 168, 238, 241, 175, 250, 214, 191, 222, 253, 177,
                234, 249, 185, 210, 229, 186, 210, 255, 177, 249, 229, 189, 5, 28, 64, 23, 61, 74, 41, 8,
                71, 12, 38, 70, 6, 38, 66, 8, 25, 94, 36, 17, 87, 21, 48, 85, 29, 50, 88, 5,
                16, 82, 59, 2, 104, 11, 46, 110, 23, 52, 105, 48, 23, 102, 36, 48, 110, 51, 33, 106,
                38, 23, 112, 54, 41, 118, 27, 16, 122, 60, 5, 121, 57, 32, 125, 18, 103, 13, 126, 89,
                6, 81, 127, 8, 103, 70, 8, 94, 120, 1, 106, 64, 28, 97, 122, 31, 105, 73, 24, 69,
                127, 22, 127, 94, 17, 99, 92, 26, 118, 71, 32, 102, 121, 38, 75, 64, 42, 108, 85, 41,
                65, 109, 33, 79, 114, 60, 65, 98, 59, 98, 73, 56, 118, 98, 56, 101, 115, 155, 155, 146,
                99, 101, 119, 104, 122, 123, 105, 96, 114, 119, 127, 103, 103, 110, 104, 96, 126, 78, 86, 82,
                80, 80, 75, 83, 109, 85, 81, 88, 90, 66, 70, 80, 236, 156, 168, 239, 189, 154, 228, 162,
                185, 230, 143, 151, 226, 187, 158, 224, 139, 131, 254, 151, 150, 249, 129, 158, 253, 175, 156, 249,
                185, 160, 253, 146, 231, 131, 199, 252, 61, 26, 28, 12, 0, 2, 19, 4, 70, 129, 248, 232,
                159, 241, 217, 159, 228, 253, 154, 234, 196, 151, 200, 252, 147, 248, 219, 146, 222, 227, 175, 208,
                245, 170, 241, 216, 167, 255, 194, 164, 254, 255, 171, 249, 214, 179, 247, 238, 183, 216, 209, 181,
                253, 198, 182, 203, 212, 177, 195, 227, 76, 60, 8, 79, 29, 58, 68, 18, 60, 69, 46, 4,
                64, 59, 41, 64, 48, 26, 152, 145, 151, 218, 207, 144, 247, 224, 84, 13, 44, 82, 37, 45,
                110, 52, 41, 111, 15, 32, 104, 53, 56, 100, 41, 59, 98, 59, 30, 96, 11, 3, 126, 23,
                22, 121, 1, 30, 116, 6, 32, 119, 27, 57, 113, 41, 104, 14, 80, 81, 1, 83, 96, 5,
                77, 84, 8, 96, 114, 0, 87, 94, 29, 85, 89, 30, 110, 121, 25, 108, 106, 220, 130, 148,
                133, 131, 219, 131, 251, 228, 186, 185, 173, 224, 175, 161, 163, 170, 173, 158, 162, 162, 178, 172,
                185, 190, 135, 170, 187, 172, 175, 180, 189, 189, 177, 161, 166, 187, 189, 182, 75, 95, 65, 70,
                64, 0, 70, 94, 77, 77, 200, 143, 152, 194, 128, 162, 223, 131, 149, 221, 131, 178, 219, 169,
                129, 219, 159, 134, 211, 147, 133, 221, 190, 174, 103, 98, 106, 106, 122, 100, 97, 102, 95, 114,
                99, 116, 119, 108, 117, 117, 71, 125, 123, 113, 117, 120, 118, 114, 115, 101, 127, 97, 113, 74,
                9, 4, 29, 7, 26, 2, 13, 21, 61, 7, 5, 23, 15, 4, 1, 22, 30, 30, 14, 16,
                29, 26, 35, 17, 27, 30, 25, 5, 41, 5, 17, 20, 41, 35, 45, 45, 171, 242, 223, 168,
                203, 206, 168, 245, 224, 162, 203, 242, 189, 193, 220, 177, 241, 253, 184, 230, 229, 187, 237, 254,
                178, 236, 226, 179, 54, 43, 77, 13, 52, 74, 41, 44, 74, 13, 24, 129, 221, 151, 217, 133,
                95, 52, 8, 81, 16, 1, 89, 25, 53, 86, 32, 61, 80, 32, 2, 81, 55, 52, 111, 29,
                38, 96, 48, 1, 101, 24, 46, 100, 15, 10, 97, 50, 40, 125, 4, 16, 190, 228, 173, 224,
                178, 118, 31, 33, 115, 11, 60, 114, 80, 84, 11, 105, 108, 142, 156, 157, 189, 141, 143, 149,
                185, 134, 136, 137, 149, 140, 157, 157, 27, 66, 111, 24, 123, 126, 24, 69, 80, 18, 123, 66,
                44, 87, 98, 44, 114, 79, 37, 77, 88, 43, 111, 99, 34, 124, 115, 45, 103, 116, 60, 98,
                104, 59, 97, 98, 53, 71, 120, 55, 75, 84, 61, 76, 186, 200, 168, 171, 71, 65, 90, 76,
                78, 74, 68, 126, 71, 87, 84, 192, 128, 175, 223, 173, 150, 216, 141, 134, 215, 173, 187, 215,
                161, 151, 210, 160, 130, 228, 180, 133, 230, 160, 187, 229, 131, 151, 231, 178, 189, 224, 170, 164,
                253, 139, 158, 252, 143, 135, 255, 157, 144, 119, 117, 103, 127, 116, 113, 74, 24, 14, 30, 6,
                5, 10, 8, 136, 223, 240, 133, 232, 235, 143, 202, 219, 159, 223, 255, 156, 201, 205, 148, 223,
                217, 148, 222, 208, 145, 231, 242, 144, 219, 211, 174, 219, 234, 166, 216, 205, 164, 205, 200, 167,
                219, 196, 167, 197, 216, 179, 246, 231, 187, 251, 219, 184, 234, 254, 180, 236, 219, 176, 192, 230,
                66, 4, 31, 76, 10, 30, 68, 25, 7, 153, 128, 210, 195, 212, 215, 204, 213, 213, 231, 208,
                218, 87, 18, 3, 87, 23, 55, 84, 14, 26, 80, 8, 7, 108, 28, 58, 102, 32, 59, 107,
                24, 1, 102, 22, 48, 97, 19, 37, 124, 40, 13, 124, 48, 19, 122, 21, 2, 185, 191, 227,
                243, 228, 224, 186, 156, 218, 199, 156, 157, 138, 158, 178, 145, 134, 147, 146, 143, 136, 138, 150,
                197, 136, 157, 149, 155, 156, 136, 192, 212, 134, 131, 148, 132, 168, 157, 145, 247, 174, 185, 231,
                40, 88, 108, 43, 113, 86, 40, 110, 125, 34, 75, 83, 62, 103, 66, 60, 79, 71, 58, 83,
                90, 53, 77, 82, 191, 179, 161, 166, 79, 89, 119, 64, 74, 71, 77, 95, 70, 84, 65, 83,
                67, 120, 77, 65, 86, 84, 95, 80, 80, 96, 72, 82, 89, 86, 94, 66, 94, 88, 68, 106,
                100, 106, 101, 108, 125, 103, 99, 125, 93, 98, 100, 101, 116, 98, 119, 118, 105, 115, 119, 105,
                65, 111, 116, 114, 124, 118, 120, 101, 98, 103, 103, 47, 69, 68, 9, 25, 7, 65, 5, 29,
                11, 5, 25, 79, 9, 21, 3, 85, 84, 75, 86, 73, 80, 79, 148, 211, 204, 150, 212, 246,
                147, 207, 217, 145, 247, 198, 172, 246, 239, 169, 205, 226, 166, 251, 250, 166, 239, 253, 107, 55,
                63, 40, 44, 118, 40, 110, 115, 47, 34, 48, 127, 57, 51, 54, 38, 33, 200, 206, 201, 221,
                241, 203, 201, 219, 203, 192, 197, 254, 213, 194, 215, 214, 211, 212, 214, 81, 16, 1, 89, 25,
                53, 86, 15, 50, 94, 0, 7, 83, 16, 9, 110, 30, 56, 105, 27, 45, 100, 48, 21, 104,
                44, 11, 108, 42, 27, 232, 236, 248, 234, 234, 239, 238, 247, 224, 227, 248, 249, 249, 203, 251,
                133, 159, 183, 143, 129, 154, 130, 137, 145, 134, 147, 146, 143, 136, 138, 186, 148, 148, 140, 166,
                159, 156, 136, 148, 132, 150, 157, 148, 155, 149, 145, 135, 185, 163, 161, 185, 145, 170, 180, 189,
                171, 177, 165, 165, 163, 191, 180, 172, 168, 190, 188, 49, 112, 97, 57, 121, 85, 53, 94, 89,
                48, 74, 87, 60, 182, 171, 192, 143, 175, 198, 171, 160, 196, 181, 144, 200, 140, 171, 204, 138,
                187, 211, 150, 135, 219, 155, 187, 219, 188, 187, 214, 172, 181, 210, 131, 135, 226, 180, 143, 239,
                146, 144, 228, 163, 188, 230, 164, 134, 227, 191, 169, 225, 167, 150, 253, 174, 172, 248, 136, 172,
                247, 150, 166, 245, 173, 129, 252, 187, 212, 142, 204, 238, 138, 210, 211, 138, 246, 203, 136, 222,
                248, 129, 234, 192, 156, 225, 250, 159, 233, 201, 152, 197, 223, 149, 230, 220, 89, 5, 17, 6,
                62, 100, 62, 120, 97, 35, 35, 42, 43, 45, 31, 45, 41, 32, 55, 106, 59, 46, 44, 49,
                113, 41, 109, 114, 38, 60, 59, 52, 56, 104, 51, 39, 203, 197, 220, 246, 218, 214, 220, 200,
                159, 211, 193, 210, 213, 208, 203, 215, 222, 83, 7, 39, 88, 49, 25, 157, 225, 198, 192, 208,
                212, 214, 199, 208, 170, 99, 62, 12, 104, 24, 58, 98, 62, 15, 104, 46, 49, 97, 39, 5,
                124, 4, 61, 126, 35, 14, 123, 38, 14, 118, 0, 31, 127, 16, 25, 125, 69, 126, 14, 115,
                108, 9, 123, 91, 4, 116, 64, 7, 85, 114, 12, 90, 100, 29, 118, 92, 222, 172, 137, 141,
                147, 145, 145, 130, 147, 24, 72, 121, 34, 100, 127, 47, 109, 79, 42, 82, 103, 36, 125, 80,
                33, 124, 88, 32, 74, 85, 49, 94, 83, 55, 115, 72, 53, 74, 107, 52, 107, 66, 49, 113,
                155, 195, 156, 140, 14, 7, 87, 29, 95, 10, 85, 82, 67, 85, 65, 72, 91, 82, 84, 88,
                93, 92, 89, 78, 65, 108, 68, 94, 93, 82, 90, 71, 111, 109, 122, 108, 125, 103, 83, 121,
                109, 104, 101, 111, 41, 117, 97, 118, 110, 52, 110, 40, 49, 106, 111, 120, 96, 76, 99, 116,
                101, 100, 125, 122, 4, 24, 87, 28, 29, 10, 30, 50, 11, 7, 93, 4, 23, 73, 66, 4,
                10, 11, 39, 16, 26, 66, 25, 12, 92, 35, 49, 37, 53, 63, 147, 236, 241, 174, 245, 220,
                171, 200, 225, 171, 207, 237, 165, 246, 244, 162, 224, 244, 188, 206, 208, 182, 226, 211, 180, 242,
                229, 186, 215, 220, 176, 193, 228, 178, 51, 16, 77, 20, 59, 128, 205, 216, 214, 203, 143, 215,
                151, 136, 208, 202, 209, 222, 214, 134, 217, 205, 221, 211, 198, 236, 196, 200, 198, 210, 137, 199,
                239, 237, 250, 236, 253, 231, 211, 249, 237, 232, 229, 239, 96, 29, 6, 99, 13, 45, 126, 14,
                62, 121, 47, 8, 116, 18, 50, 116, 50, 26, 115, 12, 81, 14, 85, 124, 10, 83, 118, 5,
                77, 126, 7, 120, 93, 2, 89, 112, 30, 71, 98, 17, 81, 98, 25, 74, 64, 22, 84, 64,
                16, 98, 124, 26, 118, 71, 32, 102, 121, 38, 75, 64, 36, 85, 112, 38, 95, 124, 33, 120,
                79, 61, 89, 123, 59, 123, 81, 58, 75, 104, 53, 108, 67, 51, 104, 79, 194, 132, 181, 193,
                152, 170, 202, 186, 148, 197, 186, 163, 192, 176, 146, 195, 173, 155, 222, 138, 171, 215, 131, 163,
                212, 189, 149, 17, 101, 66, 68, 84, 104, 106, 123, 108, 232, 152, 172, 235, 177, 150, 232, 166,
                165, 225, 154, 149, 253, 130, 163, 252, 163, 138, 248, 161, 136, 251, 191, 140, 243, 132, 153, 240,
                208, 255, 71, 27, 11, 28, 24, 66, 20, 82, 79, 20, 21, 2, 22, 58, 30, 30, 14, 16,
                29, 26, 35, 14, 23, 0, 3, 24, 25, 25, 7, 74, 35, 47, 117, 44, 63, 97, 55, 125,
                63, 101, 44, 46, 33, 46, 42, 26, 46, 52, 51, 60, 48, 98, 57, 44, 124, 183, 232, 218,
                190, 234, 233, 176, 14, 26, 64, 29, 11, 74, 17, 62, 71, 42, 45, 73, 8, 25, 65, 1,
                61, 93, 54, 49, 88, 34, 63, 88, 5, 1, 85, 21, 7, 81, 33, 61, 101, 55, 4, 97,
                33, 56, 101, 10, 15, 101, 22, 49, 97, 30, 63, 96, 39, 14, 123, 25, 28, 202, 207, 216,
                192, 204, 220, 222, 209, 216, 193, 193, 171, 187, 184, 182, 171, 183, 165, 185, 129, 143, 143, 146,
                143, 137, 131, 182, 191, 186, 172, 166, 172, 186, 176, 184, 179, 160, 181, 174, 176, 182, 189, 185,
                143, 143, 187, 161, 187, 187, 168, 162, 181, 173, 159, 162, 170, 162, 165, 171, 175, 171, 135, 188,
                172, 173, 179, 175, 129, 150, 145, 133, 137, 133, 145, 153, 111, 106, 123, 108, 113, 124, 121, 110,
                97, 102, 115, 114, 68, 66, 87, 81, 101, 94, 94, 95, 81, 77, 72, 98, 70, 90, 93, 84,
                89, 66, 64, 106, 101, 121, 87, 108, 124, 125, 99, 127, 112, 102, 108, 100, 103, 116, 97, 97,
                73, 94, 75, 74, 87, 80, 82, 66, 83, 70, 68, 89, 73, 69, 81, 95, 47, 40, 60, 44,
                42, 29, 9, 11, 16, 6, 19, 9, 57, 21, 1, 15, 31, 24, 12, 28, 26, 153, 209, 222,
                151, 239, 216, 151, 247, 213, 145, 209, 199, 172, 209, 242, 171, 242, 217, 169, 254, 217, 168, 238,
                219, 165, 196, 227, 178, 228, 198, 191, 208, 250, 184, 229, 255, 181, 198, 252, 185, 235, 216, 179,
                7, 8, 77, 53, 6, 71, 43, 7, 71, 41, 8, 72, 33, 42, 76, 26, 36, 89, 56, 31,
                246, 250, 253, 239, 230, 241, 245, 240, 226, 232, 231, 224, 201, 200, 205, 218, 221, 199, 201, 204,
                208, 215, 194, 196, 199, 211, 219, 215, 223, 216, 215, 207, 219, 205, 217, 217, 122, 44, 14, 119,
                24, 50, 113, 34, 88, 13, 105, 75, 11, 75, 97, 169, 167, 181, 169, 162, 163, 184, 165, 176,
                174, 179, 167, 171, 187, 169, 179, 182, 183, 183, 131, 148, 132, 129, 145, 135, 149, 185, 173, 163,
                171, 172, 184, 168, 166, 139, 133, 128, 148, 147, 134, 128, 155, 143, 135, 141, 155, 146, 140, 146,
                128, 146, 130, 136, 137, 145, 149, 156, 102, 126, 122, 108
            };
            // This pass has to finish before Decode reads the array, and placing it in the static
            // constructor ensures that. Because XOR with the same value undoes itself, running
            // this loop a second time would mask the bytes again.
            for (int i = 0; i < EncodedData.Length; i++)
            {
                // The XOR is done in int arithmetic, and the byte cast keeps only the low 8 bits.
                // Only the low 8 bits of i affect the result, so the pattern repeats every 256
                // positions. Worked example: at position 0 the byte is XORed with 170. At position
                // 300, 300 ^ 170 = 390, and the cast keeps 390 & 255 = 134. At position 256, 256 ^
                // 170 = 426, which becomes 170 again.
                EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 170);
            }
        }
    }
}
