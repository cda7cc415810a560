/*
 * Fills the shared pista01p array with 339 literal points, converts every point into a new axis
 * frame, and then replaces the shared path with a GoSpline built from those points. The table
 * stores height in the third component. The loop at the end moves that value into y (Unity's up
 * axis), negates x, and turns the old y into negated z. Both pista01p and path are static fields
 * of staticVars, so calling iniciaPista03 overwrites whatever another initializer left in them.
 * The fixed order of steps ensures the array is complete and converted before the spline is
 * created.
 */
using UnityEngine;

public static partial class staticVars{
	/// <summary>
	/// Being private, this is reachable only from inside staticVars. It has no parameters and
	/// returns nothing, so its whole effect is the new contents of pista01p and path.
	/// </summary>
	private static void iniciaPista03(){
		// The length 339 matches indices 0 through 338 below exactly. Adding a point without
		// enlarging the array throws IndexOutOfRangeException, and removing one leaves a default
		// zero vector that the loop would still convert and pass to the spline.
		pista01p = new Vector3[339];
		
		
		
		
		
		// After the loop this point becomes (-374.41223, 0, -67.21917). The third component here
		// is 0, so after conversion it sits at height 0. Neighbouring points are about 20 units
		// apart: from here to index 1 the change is (14.035, 14.248), roughly 20.0 in length.
		pista01p[0] = new Vector3(374.41223f, 67.21917f, 0);
		pista01p[1] = new Vector3(388.44757f, 81.46729f, 0);
		pista01p[2] = new Vector3(402.48303f, 95.71534f, 0);
		pista01p[3] = new Vector3(416.51849f, 109.963326f, 0);
		pista01p[4] = new Vector3(430.5556f, 124.209755f, 0);
		pista01p[5] = new Vector3(445.76163f, 137.16425f, 0);
		pista01p[6] = new Vector3(462.93304f, 147.37094f, 0);
		pista01p[7] = new Vector3(481.57892f, 154.53851f, 0);
		pista01p[8] = new Vector3(501.1637f, 158.47354f, 0);
		pista01p[9] = new Vector3(521.131f, 159.06696f, 0);
		pista01p[10] = new Vector3(540.91364f, 156.29428f, 0);
		pista01p[11] = new Vector3(559.9454f, 150.22531f, 0);
		pista01p[12] = new Vector3(578.02155f, 141.67679f, 0);
		pista01p[13] = new Vector3(596.67444f, 134.48804f, 0);
		pista01p[14] = new Vector3(615.9933f, 129.35077f, 0);
		pista01p[15] = new Vector3(635.7531f, 126.324394f, 0);
		pista01p[16] = new Vector3(655.72375f, 125.439064f, 0);
		pista01p[17] = new Vector3(675.6735f, 126.71076f, 0);
		pista01p[18] = new Vector3(695.37085f, 130.12045f, 0);
		pista01p[19] = new Vector3(714.58624f, 135.63205f, 0);
		pista01p[20] = new Vector3(733.1504f, 143.05875f, 0);
		pista01p[21] = new Vector3(751.5459f, 150.9075f, 0);
		pista01p[22] = new Vector3(769.9414f, 158.75624f, 0);
		// Height first leaves zero here, and the rise per step grows gradually: about 0.16, 0.59,
		// 1.02, 1.42, 1.80, 2.14, 2.44 and 2.70 up to index 30. After conversion, this keeps the
		// slope from jumping straight from flat to steep.
		pista01p[23] = new Vector3(787.905f, 167.51468f, 0.16115737f);
		pista01p[24] = new Vector3(804.50806f, 178.62045f, 0.75356984f);
		pista01p[25] = new Vector3(819.41895f, 191.88632f, 1.7705364f);
		pista01p[26] = new Vector3(832.3529f, 207.05344f, 3.1917992f);
		pista01p[27] = new Vector3(843.06384f, 223.82831f, 4.9896235f);
		pista01p[28] = new Vector3(851.34344f, 241.8898f, 7.129766f);
		pista01p[29] = new Vector3(857.0283f, 260.89166f, 9.571507f);
		pista01p[30] = new Vector3(860.0138f, 280.46692f, 12.267351f);
		// From index 30 to 33 each step adds about 1.77 to x, 19.72 to y and 2.79 to height, which
		// is a straight, evenly sloped climb.
		pista01p[31] = new Vector3(861.78674f, 300.19128f, 15.061377f);
		pista01p[32] = new Vector3(863.55975f, 319.91562f, 17.855406f);
		pista01p[33] = new Vector3(865.33276f, 339.63992f, 20.64943f);
		pista01p[34] = new Vector3(867.379f, 359.33395f, 23.436169f);
		pista01p[35] = new Vector3(872.51373f, 378.44464f, 26.106249f);
		pista01p[36] = new Vector3(881.31964f, 396.19913f, 28.54314f);
		pista01p[37] = new Vector3(893.44525f, 411.923f, 30.65444f);
		pista01p[38] = new Vector3(908.417f, 425.02533f, 32.361015f);
		pista01p[39] = new Vector3(925.66895f, 435.0033f, 33.597263f);
		pista01p[40] = new Vector3(944.55096f, 441.45798f, 34.313343f);
		pista01p[41] = new Vector3(964.3324f, 444.21765f, 34.49265f);
		// Indices 41 to 43 hold height near 34.49, a short level stretch at the top of the first
		// climb before the height starts to drop again.
		pista01p[42] = new Vector3(984.27496f, 445.73218f, 34.492645f);
		pista01p[43] = new Vector3(1004.2178f, 447.2445f, 34.492443f);
		pista01p[44] = new Vector3(1024.1807f, 446.78772f, 34.319485f);
		pista01p[45] = new Vector3(1043.6813f, 442.5195f, 33.81548f);
		pista01p[46] = new Vector3(1061.9954f, 434.60248f, 32.999485f);
		pista01p[47] = new Vector3(1078.4539f, 423.3471f, 31.903198f);
		pista01p[48] = new Vector3(1092.4524f, 409.16910f, 30.567074f);
		pista01p[49] = new Vector3(1103.4603f, 392.5788f, 29.039387f);
		pista01p[50] = new Vector3(1111.061f, 374.18817f, 27.376564f);
		pista01p[51] = new Vector3(1116.1956f, 354.93634f, 25.654657f);
		// From index 52 to 61 each step adds about 5.06 to x, subtracts about 19.27 from y and
		// lowers height by about 1.72, giving a straight, even descent.
		pista01p[52] = new Vector3(1121.253f, 335.66327f, 23.931397f);
		pista01p[53] = new Vector3(1126.3105f, 316.39017f, 22.208138f);
		pista01p[54] = new Vector3(1131.368f, 297.1171f, 20.484884f);
		pista01p[55] = new Vector3(1136.4255f, 277.844f, 18.761627f);
		pista01p[56] = new Vector3(1141.483f, 258.5709f, 17.038376f);
		pista01p[57] = new Vector3(1146.5405f, 239.29773f, 15.315107f);
		pista01p[58] = new Vector3(1151.598f, 220.0246f, 13.591848f);
		pista01p[59] = new Vector3(1156.6555f, 200.75146f, 11.868587f);
		pista01p[60] = new Vector3(1161.713f, 181.47836f, 10.145329f);
		pista01p[61] = new Vector3(1166.7705f, 162.20523f, 8.422071f);
		pista01p[62] = new Vector3(1172.2251f, 143.04932f, 6.702911f);
		pista01p[63] = new Vector3(1181.009f, 125.200645f, 5.0458407f);
		pista01p[64] = new Vector3(1193.3915f, 109.61692f, 3.5287333f);
		pista01p[65] = new Vector3(1208.793f, 96.98443f, 2.218912f);
		pista01p[66] = new Vector3(1226.5153f, 87.855675f, 1.174024f);
		pista01p[67] = new Vector3(1245.7725f, 82.64948f, 0.44160667f);
		pista01p[68] = new Vector3(1265.7046f, 81.62975f, 0.057055f);
		// Height is back to 0 here. From index 69 to 80 every step is about (19.70, 3.44) with
		// height 0, which is a flat, straight run.
		pista01p[69] = new Vector3(1285.4943f, 84.41563f, 0);
		pista01p[70] = new Vector3(1305.1965f, 87.853615f, 0);
		pista01p[71] = new Vector3(1324.8988f, 91.29159f, 0);
		pista01p[72] = new Vector3(1344.6012f, 94.72962f, 0);
		pista01p[73] = new Vector3(1364.3035f, 98.167595f, 0);
		pista01p[74] = new Vector3(1384.0057f, 101.60558f, 0);
		pista01p[75] = new Vector3(1403.708f, 105.04356f, 0);
		pista01p[76] = new Vector3(1423.4103f, 108.48153f, 0);
		pista01p[77] = new Vector3(1443.1125f, 111.91949f, 0);
		pista01p[78] = new Vector3(1462.815f, 115.35749f, 0);
		pista01p[79] = new Vector3(1482.5172f, 118.79546f, 0);
		pista01p[80] = new Vector3(1502.2195f, 122.23344f, 0);
		pista01p[81] = new Vector3(1521.964f, 125.390816f, 0.040007f);
		pista01p[82] = new Vector3(1541.931f, 125.79522f, 0.467884f);
		pista01p[83] = new Vector3(1561.6694f, 122.85447f, 1.354954f);
		pista01p[84] = new Vector3(1580.6133f, 116.654915f, 2.675503f);
		pista01p[85] = new Vector3(1598.2275f, 107.38964f, 4.389735f);
		pista01p[86] = new Vector3(1614.0078f, 95.31573f, 6.449713f);
		pista01p[87] = new Vector3(1627.4989f, 80.77187f, 8.797338f);
		pista01p[88] = new Vector3(1638.3083f, 64.17083f, 11.365756f);
		pista01p[89] = new Vector3(1647.4946f, 46.605812f, 14.028749f);
		pista01p[90] = new Vector3(1657.7771f, 29.665428f, 16.600842f);
		pista01p[91] = new Vector3(1670.4043f, 14.354503f, 18.934895f);
		pista01p[92] = new Vector3(1685.119f, 0.9909363f, 20.982447f);
		pista01p[93] = new Vector3(1701.6156f, -10.154541f, 22.701998f);
		pista01p[94] = new Vector3(1719.5537f, -18.855057f, 24.058535f);
		pista01p[95] = new Vector3(1738.5667f, -24.928375f, 25.023666f);
		pista01p[96] = new Vector3(1758.2649f, -28.243645f, 25.576664f);
		// Indices 97 to 102 keep height at 25.714968 to within a few millionths, a level stretch
		// between a climb and a descent.
		pista01p[97] = new Vector3(1778.2427f, -28.791443f, 25.714968f);
		pista01p[98] = new Vector3(1798.2393f, -28.417694f, 25.714962f);
		pista01p[99] = new Vector3(1818.2358f, -28.043915f, 25.714968f);
		pista01p[100] = new Vector3(1838.2323f, -27.67015f, 25.714968f);
		pista01p[101] = new Vector3(1858.2288f, -27.296387f, 25.714966f);
		pista01p[102] = new Vector3(1878.2253f, -26.922623f, 25.714966f);
		pista01p[103] = new Vector3(1898.2181f, -26.440819f, 25.703812f);
		pista01p[104] = new Vector3(1917.8188f, -22.727554f, 25.358437f);
		pista01p[105] = new Vector3(1935.9766f, -14.498497f, 24.544298f);
		pista01p[106] = new Vector3(1951.6746f, -2.2441325f, 23.31003f);
		pista01p[107] = new Vector3(1964.0564f, 13.322685f, 21.727545f);
		pista01p[108] = new Vector3(1972.4136f, 31.346748f, 19.883736f);
		pista01p[109] = new Vector3(1976.2341f, 50.826942f, 17.880913f);
		pista01p[110] = new Vector3(1975.8975f, 70.70289f, 15.829233f);
		pista01p[111] = new Vector3(1974.9382f, 90.574165f, 13.776842f);
		// From index 114 to 119 the height tapers toward zero in shrinking steps, mirroring the
		// gradual ramp-in used at the start of climbs.
		pista01p[112] = new Vector3(1973.979f, 110.445465f, 11.724442f);
		pista01p[113] = new Vector3(1973.0197f, 130.31671f, 9.672047f);
		pista01p[114] = new Vector3(1973.1675f, 150.17252f, 7.5987077f);
		pista01p[115] = new Vector3(1978.6909f, 169.20197f, 5.502013f);
		pista01p[116] = new Vector3(1989.5684f, 185.78467f, 3.5513453f);
		pista01p[117] = new Vector3(2004.7869f, 198.54788f, 1.9104802f);
		pista01p[118] = new Vector3(2023.0634f, 206.40048f, 0.719336f);
		pista01p[119] = new Vector3(2042.8584f, 208.58841f, 0.08789358f);
		pista01p[120] = new Vector3(2062.6035f, 205.57312f, 0);
		pista01p[121] = new Vector3(2082.2322f, 201.73761f, 0);
		pista01p[122] = new Vector3(2101.8608f, 197.9021f, 0);
		pista01p[123] = new Vector3(2121.4897f, 194.06656f, 0);
		// Indices 120 to 130 all have height 0 while the heading turns. In that range the curve is
		// laid out flat, with no height change.
		pista01p[124] = new Vector3(2140.5034f, 188.01093f, 0);
		pista01p[125] = new Vector3(2157.5967f, 177.7153f, 0);
		pista01p[126] = new Vector3(2171.8442f, 163.74347f, 0);
		pista01p[127] = new Vector3(2182.5073f, 146.87573f, 0);
		pista01p[128] = new Vector3(2189.0125f, 128.01102f, 0);
		pista01p[129] = new Vector3(2190.9685f, 108.15308f, 0);
		pista01p[130] = new Vector3(2188.3843f, 88.35653f, 0);
		// From index 130 to 159 each step is about (-3.99, -19.60) with height 0. This is the
		// longest straight in the table, 29 equal steps.
		pista01p[131] = new Vector3(2184.3936f, 68.75878f, 0);
		pista01p[132] = new Vector3(2180.4028f, 49.160973f, 0);
		pista01p[133] = new Vector3(2176.4119f, 29.563187f, 0);
		pista01p[134] = new Vector3(2172.4211f, 9.965401f, 0);
		pista01p[135] = new Vector3(2168.4302f, -9.63237f, 0);
		pista01p[136] = new Vector3(2164.4395f, -29.230156f, 0);
		pista01p[137] = new Vector3(2160.4487f, -48.82797f, 0);
		pista01p[138] = new Vector3(2156.458f, -68.42575f, 0);
		pista01p[139] = new Vector3(2152.4673f, -88.02359f, 0);
		pista01p[140] = new Vector3(2148.4763f, -107.621376f, 0);
		pista01p[141] = new Vector3(2144.4856f, -127.21915f, 0);
		pista01p[142] = new Vector3(2140.4946f, -146.81693f, 0);
		pista01p[143] = new Vector3(2136.504f, -166.41476f, 0);
		pista01p[144] = new Vector3(2132.5132f, -186.01251f, 0);
		pista01p[145] = new Vector3(2128.5222f, -205.61028f, 0);
		pista01p[146] = new Vector3(2124.5312f, -225.20807f, 0);
		pista01p[147] = new Vector3(2120.5405f, -244.80585f, 0);
		pista01p[148] = new Vector3(2116.5498f, -264.40363f, 0);
		pista01p[149] = new Vector3(2112.5588f, -284.0014f, 0);
		pista01p[150] = new Vector3(2108.568f, -303.59918f, 0);
		pista01p[151] = new Vector3(2104.5771f, -323.19696f, 0);
		pista01p[152] = new Vector3(2100.5864f, -342.79474f, 0);
		pista01p[153] = new Vector3(2096.5957f, -362.39252f, 0);
		pista01p[154] = new Vector3(2092.605f, -381.9903f, 0);
		pista01p[155] = new Vector3(2088.614f, -401.58826f, 0);
		pista01p[156] = new Vector3(2084.623f, -421.18607f, 0);
		pista01p[157] = new Vector3(2080.6323f, -440.7838f, 0);
		pista01p[158] = new Vector3(2076.6416f, -460.38156f, 0);
		pista01p[159] = new Vector3(2072.6506f, -479.97937f, 0);
		pista01p[160] = new Vector3(2067.8406f, -499.3596f, 0);
		// Indices 160 to 165 turn the heading from about (-3.99, -19.60) to about (-15.87, 12.17),
		// a change of roughly 116 degrees over six points.
		pista01p[161] = new Vector3(2057.199f, -516.1529f, 0);
		pista01p[162] = new Vector3(2041.1599f, -527.9106f, 0);
		pista01p[163] = new Vector3(2021.9832f, -533.19165f, 0);
		pista01p[164] = new Vector3(2002.1982f, -531.21814f, 0);
		pista01p[165] = new Vector3(1984.505f, -522.141f, 0);
		// From index 165 to 183 each step is about (-15.87, 12.17) with height 0, another flat
		// straight.
		pista01p[166] = new Vector3(1968.6377f, -509.96606f, 0);
		pista01p[167] = new Vector3(1952.7704f, -497.7912f, 0);
		pista01p[168] = new Vector3(1936.9031f, -485.61624f, 0);
		pista01p[169] = new Vector3(1921.0358f, -473.44135f, 0);
		pista01p[170] = new Vector3(1905.1682f, -461.2663f, 0);
		pista01p[171] = new Vector3(1889.3015f, -449.09174f, 0);
		pista01p[172] = new Vector3(1873.4337f, -436.91644f, 0);
		pista01p[173] = new Vector3(1857.5665f, -424.74167f, 0);
		pista01p[174] = new Vector3(1841.6991f, -412.56662f, 0);
		pista01p[175] = new Vector3(1825.8323f, -400.39206f, 0);
		pista01p[176] = new Vector3(1809.9644f, -388.21683f, 0);
		pista01p[177] = new Vector3(1794.0973f, -376.04202f, 0);
		pista01p[178] = new Vector3(1778.2297f, -363.86697f, 0);
		pista01p[179] = new Vector3(1762.3627f, -351.69217f, 0);
		pista01p[180] = new Vector3(1746.4951f, -339.51715f, 0);
		pista01p[181] = new Vector3(1730.6279f, -327.34235f, 0);
		pista01p[182] = new Vector3(1714.7605f, -315.16727f, 0);
		pista01p[183] = new Vector3(1698.8933f, -302.99246f, 0);
		pista01p[184] = new Vector3(1682.8898f, -291.007f, 0.021045f);
		pista01p[185] = new Vector3(1664.3687f, -283.81857f, 0.5237926f);
		pista01p[186] = new Vector3(1644.5255f, -284.1486f, 1.6373795f);
		pista01p[187] = new Vector3(1626.2214f, -291.7586f, 3.1875815f);
		pista01p[188] = new Vector3(1612.0588f, -305.5924f, 4.955847f);
		pista01p[189] = new Vector3(1604.2108f, -323.77075f, 6.688276f);
		pista01p[190] = new Vector3(1600.7869f, -343.4094f, 8.282228f);
		// From index 190 to 200 each step is about (-3.36, -19.65) and raises height by about
		// 1.59.
		pista01p[191] = new Vector3(1597.4221f, -363.06015f, 9.873805f);
		pista01p[192] = new Vector3(1594.0573f, -382.7109f, 11.465384f);
		pista01p[193] = new Vector3(1590.6924f, -402.36166f, 13.056961f);
		pista01p[194] = new Vector3(1587.3276f, -422.01163f, 14.648478f);
		pista01p[195] = new Vector3(1583.9629f, -441.66238f, 16.240055f);
		pista01p[196] = new Vector3(1580.5979f, -461.31308f, 17.83163f);
		pista01p[197] = new Vector3(1577.2332f, -480.96387f, 19.42321f);
		pista01p[198] = new Vector3(1573.8683f, -500.61417f, 21.014748f);
		pista01p[199] = new Vector3(1570.5034f, -520.2649f, 22.606329f);
		pista01p[200] = new Vector3(1567.1387f, -539.9153f, 24.19787f);
		pista01p[201] = new Vector3(1563.6705f, -559.5459f, 25.789946f);
		pista01p[202] = new Vector3(1556.9221f, -578.2503f, 27.375175f);
		pista01p[203] = new Vector3(1545.7063f, -594.6777f, 28.872316f);
		pista01p[204] = new Vector3(1530.7523f, -607.81494f, 30.18828f);
		pista01p[205] = new Vector3(1513.0157f, -616.88324f, 31.243689f);
		pista01p[206] = new Vector3(1493.5756f, -621.2912f, 31.971245f);
		pista01p[207] = new Vector3(1473.6399f, -620.7225f, 32.32244f);
		pista01p[208] = new Vector3(1454.1812f, -616.13965f, 32.352695f);
		// Indices 208 to 211 hold height at 32.352695 to within a few millionths before the
		// following descent begins.
		pista01p[209] = new Vector3(1434.8037f, -611.18756f, 32.352695f);
		pista01p[210] = new Vector3(1415.4266f, -606.2356f, 32.35269f);
		pista01p[211] = new Vector3(1396.0492f, -601.28357f, 32.35269f);
		pista01p[212] = new Vector3(1376.8186f, -595.8265f, 32.30205f);
		pista01p[213] = new Vector3(1358.6364f, -587.55865f, 31.964071f);
		pista01p[214] = new Vector3(1342.0845f, -576.39307f, 31.316761f);
		pista01p[215] = new Vector3(1327.6223f, -562.64374f, 30.378466f);
		pista01p[216] = new Vector3(1315.6406f, -546.70447f, 29.176615f);
		pista01p[217] = new Vector3(1306.4813f, -529.00903f, 27.743546f);
		pista01p[218] = new Vector3(1300.4033f, -510.04938f, 26.119f);
		pista01p[219] = new Vector3(1297.57f, -490.35306f, 24.348305f);
		// From index 219 to 228 each step is about (-1.39, 19.87) and lowers height by about 1.82.
		// These are straight and evenly sloped, like the earlier descents.
		pista01p[220] = new Vector3(1296.1837f, -470.48465f, 22.527037f);
		pista01p[221] = new Vector3(1294.7976f, -450.61584f, 20.705723f);
		pista01p[222] = new Vector3(1293.4114f, -430.74744f, 18.884453f);
		pista01p[223] = new Vector3(1292.0251f, -410.87863f, 17.063145f);
		pista01p[224] = new Vector3(1290.639f, -391.01025f, 15.241876f);
		pista01p[225] = new Vector3(1289.2528f, -371.14148f, 13.42057f);
		pista01p[226] = new Vector3(1287.8667f, -351.2731f, 11.599299f);
		pista01p[227] = new Vector3(1286.4805f, -331.4043f, 9.777994f);
		pista01p[228] = new Vector3(1285.0942f, -311.53592f, 7.956725f);
		pista01p[229] = new Vector3(1282.0979f, -291.86722f, 6.184346f);
		pista01p[230] = new Vector3(1275.6885f, -273.02002f, 4.552619f);
		pista01p[231] = new Vector3(1266.0598f, -255.57953f, 3.112311f);
		pista01p[232] = new Vector3(1253.5204f, -240.0784f, 1.907148f);
		pista01p[233] = new Vector3(1238.4615f, -226.98969f, 0.973734f);
		pista01p[234] = new Vector3(1221.3385f, -216.72478f, 0.341748f);
		pista01p[235] = new Vector3(1202.6763f, -209.61337f, 0.031966f);
		// Indices 236 and 237 are the only points between the two curves that sit at height 0. The
		// neighbouring values 0.031966 and 0.009768 are barely above it.
		pista01p[236] = new Vector3(1183.1493f, -205.31476f, 0);
		pista01p[237] = new Vector3(1163.5474f, -201.34473f, 0);
		pista01p[238] = new Vector3(1143.9269f, -197.4715f, 0.009768f);
		pista01p[239] = new Vector3(1123.9913f, -197.04819f, 0.360985f);
		pista01p[240] = new Vector3(1104.6332f, -201.76907f, 1.200719f);
		pista01p[241] = new Vector3(1087.1444f, -211.27245f, 2.468401f);
		pista01p[242] = new Vector3(1072.6653f, -224.89484f, 4.077116f);
		pista01p[243] = new Vector3(1062.1797f, -241.75809f, 5.922158f);
		pista01p[244] = new Vector3(1056.4327f, -260.75427f, 7.881209f);
		pista01p[245] = new Vector3(1054.5205f, -280.56033f, 9.843491f);
		// From index 245 to 250 each step is about (-1.67, -19.83) and raises height by about
		// 1.96.
		pista01p[246] = new Vector3(1052.8522f, -300.39423f, 11.803674f);
		pista01p[247] = new Vector3(1051.1838f, -320.22775f, 13.763817f);
		pista01p[248] = new Vector3(1049.5156f, -340.0616f, 15.723999f);
		pista01p[249] = new Vector3(1047.8474f, -359.89514f, 17.684143f);
		pista01p[250] = new Vector3(1046.1791f, -379.729f, 19.64432f);
		pista01p[251] = new Vector3(1043.8372f, -399.4809f, 21.59057f);
		pista01p[252] = new Vector3(1038.0074f, -418.4901f, 23.433022f);
		pista01p[253] = new Vector3(1028.5779f, -436.0124f, 25.096617f);
		pista01p[254] = new Vector3(1015.9217f, -451.39255f, 26.519339f);
		pista01p[255] = new Vector3(1000.5245f, -464.05707f, 27.648243f);
		pista01p[256] = new Vector3(982.95874f, -473.52054f, 28.439907f);
		pista01p[257] = new Vector3(963.8828f, -479.40665f, 28.862514f);
		pista01p[258] = new Vector3(944.04333f, -481.81317f, 28.932192f);
		// Indices 258 to 261 hold height at about 28.93, another level stretch.
		pista01p[259] = new Vector3(924.1168f, -483.52734f, 28.932194f);
		pista01p[260] = new Vector3(904.1907f, -485.2414f, 28.93219f);
		pista01p[261] = new Vector3(884.26416f, -486.9555f, 28.93219f);
		pista01p[262] = new Vector3(864.3614f, -488.8795f, 28.899763f);
		pista01p[263] = new Vector3(845.2291f, -494.48172f, 28.294447f);
		pista01p[264] = new Vector3(828.16547f, -504.71933f, 26.952715f);
		pista01p[265] = new Vector3(814.26215f, -518.883f, 24.968712f);
		pista01p[266] = new Vector3(804.3893f, -536.03375f, 22.474653f);
		pista01p[267] = new Vector3(799.22235f, -555.0862f, 19.62771f);
		pista01p[268] = new Vector3(799.1359f, -574.80096f, 16.612556f);
		pista01p[269] = new Vector3(802.69055f, -594.2469f, 13.590641f);
		pista01p[270] = new Vector3(804.7361f, -613.8913f, 10.734017f);
		pista01p[271] = new Vector3(801.93677f, -633.50867f, 8.442923f);
		pista01p[272] = new Vector3(794.39343f, -651.90845f, 6.8643694f);
		// Height falls to its local low of 6.085935 at index 273 and rises again from index 274.
		// This dip never reaches 0, so the surface stays raised through the bend.
		pista01p[273] = new Vector3(782.61487f, -667.99133f, 6.085935f);
		pista01p[274] = new Vector3(767.3052f, -680.7804f, 6.156236f);
		pista01p[275] = new Vector3(749.3697f, -689.4625f, 7.0786977f);
		pista01p[276] = new Vector3(729.9214f, -693.61206f, 8.780977f);
		// From index 276 to 286 each step is about (-19.73, -2.64) and raises height by about
		// 1.94.
		pista01p[277] = new Vector3(710.191f, -696.2521f, 10.717272f);
		pista01p[278] = new Vector3(690.46094f, -698.8919f, 12.653528f);
		pista01p[279] = new Vector3(670.73047f, -701.532f, 14.58981f);
		pista01p[280] = new Vector3(651.0005f, -704.172f, 16.526054f);
		pista01p[281] = new Vector3(631.27f, -706.81195f, 18.462347f);
		pista01p[282] = new Vector3(611.54f, -709.45184f, 20.3986f);
		pista01p[283] = new Vector3(591.8095f, -712.0918f, 22.334885f);
		pista01p[284] = new Vector3(572.07947f, -714.73175f, 24.271133f);
		pista01p[285] = new Vector3(552.34906f, -717.37177f, 26.207424f);
		pista01p[286] = new Vector3(532.6191f, -720.01166f, 28.143671f);
		pista01p[287] = new Vector3(512.88367f, -722.6159f, 30.077326f);
		pista01p[288] = new Vector3(493.00778f, -723.7063f, 31.89385f);
		pista01p[289] = new Vector3(473.12164f, -722.4932f, 33.514458f);
		pista01p[290] = new Vector3(453.49243f, -718.98816f, 34.917f);
		pista01p[291] = new Vector3(434.3819f, -713.24615f, 36.08346f);
		pista01p[292] = new Vector3(416.04633f, -705.3386f, 36.997715f);
		pista01p[293] = new Vector3(398.72986f, -695.3758f, 37.648026f);
		pista01p[294] = new Vector3(382.66742f, -683.4841f, 38.024822f);
		// Indices 295 to 299 hold height at 38.126835 (38.12683 at 298 and 299), the largest third
		// component anywhere in the table.
		pista01p[295] = new Vector3(368.0531f, -669.8459f, 38.126835f);
		pista01p[296] = new Vector3(354.01593f, -655.5993f, 38.126835f);
		pista01p[297] = new Vector3(339.97906f, -641.3529f, 38.126835f);
		pista01p[298] = new Vector3(325.94196f, -627.10626f, 38.12683f);
		pista01p[299] = new Vector3(311.90515f, -612.8598f, 38.12683f);
		pista01p[300] = new Vector3(298.9096f, -597.70844f, 37.948433f);
		pista01p[301] = new Vector3(289.93964f, -579.91046f, 37.15776f);
		pista01p[302] = new Vector3(285.6834f, -560.4708f, 35.78277f);
		pista01p[303] = new Vector3(286.34937f, -540.62146f, 33.91622f);
		pista01p[304] = new Vector3(291.90045f, -521.5935f, 31.673473f);
		pista01p[305] = new Vector3(302.03333f, -504.59332f, 29.192251f);
		pista01p[306] = new Vector3(316.06958f, -490.6437f, 26.628176f);
		// From index 306 to 312 each step is about (15.25, 12.68) and lowers height by about 2.56.
		// This is the steepest of the straight descents.
		pista01p[307] = new Vector3(331.32245f, -477.96362f, 24.067257f);
		pista01p[308] = new Vector3(346.57562f, -465.28326f, 21.506296f);
		pista01p[309] = new Vector3(361.82855f, -452.6032f, 18.945385f);
		pista01p[310] = new Vector3(377.08173f, -439.92288f, 16.384424f);
		pista01p[311] = new Vector3(392.3346f, -427.2428f, 13.823513f);
		pista01p[312] = new Vector3(407.5877f, -414.56244f, 11.262542f);
		pista01p[313] = new Vector3(421.80396f, -400.75546f, 8.765532f);
		pista01p[314] = new Vector3(433.37268f, -384.63663f, 6.463061f);
		pista01p[315] = new Vector3(441.92242f, -366.70053f, 4.427824f);
		pista01p[316] = new Vector3(447.20306f, -347.5128f, 2.72161f);
		pista01p[317] = new Vector3(449.05426f, -327.6691f, 1.396944f);
		pista01p[318] = new Vector3(447.40356f, -307.7838f, 0.496687f);
		pista01p[319] = new Vector3(442.2987f, -288.47842f, 0.049455f);
		// From index 320 to 330 each step is about (-8.28, 18.21) with height 0, a flat straight
		// leading toward the first point.
		pista01p[320] = new Vector3(434.36322f, -270.12747f, 0);
		pista01p[321] = new Vector3(426.08704f, -251.91995f, 0);
		pista01p[322] = new Vector3(417.8111f, -233.7128f, 0);
		pista01p[323] = new Vector3(409.5349f, -215.50531f, 0);
		pista01p[324] = new Vector3(401.2589f, -197.29813f, 0);
		pista01p[325] = new Vector3(392.98273f, -179.0906f, 0);
		pista01p[326] = new Vector3(384.70685f, -160.8834f, 0);
		pista01p[327] = new Vector3(376.43073f, -142.67589f, 0);
		pista01p[328] = new Vector3(368.15472f, -124.46875f, 0);
		pista01p[329] = new Vector3(359.8786f, -106.261215f, 0);
		pista01p[330] = new Vector3(351.60266f, -88.05402f, 0);
		pista01p[331] = new Vector3(343.52203f, -69.76204f, 0);
		pista01p[332] = new Vector3(337.81995f, -50.61451f, 0);
		pista01p[333] = new Vector3(335.2226f, -30.80503f, 0);
		pista01p[334] = new Vector3(335.79388f, -10.834427f, 0);
		pista01p[335] = new Vector3(339.50757f, 8.796509f, 0);
		pista01p[336] = new Vector3(346.2704f, 27.595825f, 0);
		pista01p[337] = new Vector3(355.9251f, 45.087257f, 0);
		// This last point lies about 8.9 units from pista01p[0], while neighbouring points
		// elsewhere are about 20 apart.
		pista01p[338] = new Vector3(368.22815f, 60.828392f, 0);
		
		
		
		// The loop rewrites every element in place, mapping (x, y, z) to (-x, z, -y). The
		// determinant of that mapping is -1, so it mirrors the layout as well as rotating it. For
		// example, index 40 (944.55096, 441.45798, 34.313343) becomes (-944.55096, 34.313343,
		// -441.45798).
		for(int i = 0; i<pista01p.Length;i++){
			pista01p[i].x = -pista01p[i].x;
			// temp keeps the original y. The next line overwrites y with z, and without temp, z
			// would be set from that new value and both components would end up holding the
			// height.
			float temp;
			temp = pista01p[i].y;
			pista01p[i].y = pista01p[i].z;
			pista01p[i].z = -temp;
		}
		
		// The spline is created only after the loop, so it receives the converted points. Moving
		// this above the loop would build it from the raw table, with height still in z. Assigning
		// to path drops this field's reference to any spline stored there earlier.
		path = new GoSpline(pista01p, false);
		// buildPath is called once on the new spline, right after construction and before the
		// method returns. Any later use of path therefore sees a spline that has already been
		// built.
		path.buildPath();
	}
}
