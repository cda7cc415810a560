/*
 * Fills the shared static array pista01p with 282 hand-placed track points, converts each point
 * into the axis layout used in the scene, and builds the shared static spline path from the
 * result. The points are stored with the second component on the ground plane and the third as
 * height. The loop then mirrors x and moves that height into y, so the spline receives y-up
 * coordinates. Both pista01p and path are overwritten on every call. Anything that reads them
 * afterwards sees this track, and path is usable only after the spline has been built at the end
 * of the method.
 */
using UnityEngine;

public static partial class staticVars
{
	
	/// <summary>
	/// Replaces both static fields wholesale rather than adding to them. Calling it twice rebuilds
	/// the same array and spline from scratch, and its work is fully redone each time.
	/// </summary>
	private static void iniciaPista02()
	{
		// Allocates exactly 282 slots, and every index from 0 through 281 is assigned below.
		// Adding a point means raising this size, because writing index 282 would throw
		// IndexOutOfRangeException. Any slot left unassigned would stay at Vector3.zero and pull
		// the spline through the origin.
		pista01p = new Vector3[282];

		// Points are listed in driving order and use a layout where the third component is height.
		// Traced through the loop, point 0 (371.24, 69.39, 0) becomes (-371.24, 0, -69.39). The
		// first eleven points sit at height 0, which makes this a flat start.
		pista01p[0] = new Vector3(371.24084f, 69.387825f, 0.0f);
		// Neighbouring points are about 20 units apart. From point 0 to point 1, dx is 9.60 and dy
		// is 17.55, giving sqrt(92.1 + 307.9) = sqrt(400) = 20. Keeping this spacing when editing
		// points keeps the spline's samples evenly spread.
		pista01p[1] = new Vector3(380.8371f, 86.93524f, 0.0f);
		pista01p[2] = new Vector3(390.43335f, 104.48267f, 0.0f);
		pista01p[3] = new Vector3(400.02948f, 122.03014f, 0.0f);
		pista01p[4] = new Vector3(409.62573f, 139.57756f, 0.0f);
		pista01p[5] = new Vector3(419.22192f, 157.12498f, 0.0f);
		pista01p[6] = new Vector3(428.81824f, 174.67238f, 0.0f);
		pista01p[7] = new Vector3(438.4145f, 192.21983f, 0.0f);
		pista01p[8] = new Vector3(448.0108f, 209.76727f, 0.0f);
		pista01p[9] = new Vector3(457.60706f, 227.31474f, 0.0f);
		pista01p[10] = new Vector3(467.20325f, 244.8622f, 0.0f);
		pista01p[11] = new Vector3(476.79962f, 262.40967f, 0.0f);
		// Height starts to rise here, at 0.18, and climbs through the following points to about
		// 27.73 by index 25.
		pista01p[12] = new Vector3(485.8537f, 280.2343f, 0.184191f);
		pista01p[13] = new Vector3(493.2025f, 298.81137f, 0.93036f);
		pista01p[14] = new Vector3(498.73914f, 317.97623f, 2.242998f);
		pista01p[15] = new Vector3(502.4093f, 337.5394f, 4.109045f);
		pista01p[16] = new Vector3(504.17633f, 357.30765f, 6.510086f);
		pista01p[17] = new Vector3(504.0219f, 377.0855f, 9.422707f);
		pista01p[18] = new Vector3(502.67145f, 396.7786f, 12.640503f);
		pista01p[19] = new Vector3(501.30402f, 416.46994f, 15.862599f);
		pista01p[20] = new Vector3(500.2365f, 436.17725f, 19.0635f);
		pista01p[21] = new Vector3(502.6673f, 455.77374f, 21.970263f);
		pista01p[22] = new Vector3(509.3485f, 474.4257f, 24.391584f);
		pista01p[23] = new Vector3(519.949f, 491.2398f, 26.212387f);
		pista01p[24] = new Vector3(533.9616f, 505.40826f, 27.345f);
		// From about index 25 through 70 the height holds near 27.73 while x keeps growing by
		// roughly 19.8 per point. This is a raised straight section.
		pista01p[25] = new Vector3(550.71967f, 516.24347f, 27.733423f);
		pista01p[26] = new Vector3(568.6076f, 525.18884f, 27.733643f);
		pista01p[27] = new Vector3(586.4962f, 534.1332f, 27.733644f);
		pista01p[28] = new Vector3(604.38477f, 543.0774f, 27.733644f);
		pista01p[29] = new Vector3(622.27325f, 552.02167f, 27.733643f);
		pista01p[30] = new Vector3(640.16187f, 560.9659f, 27.733643f);
		pista01p[31] = new Vector3(658.0504f, 569.9102f, 27.733643f);
		pista01p[32] = new Vector3(675.9833f, 578.7642f, 27.733644f);
		pista01p[33] = new Vector3(694.21216f, 586.9895f, 27.733644f);
		pista01p[34] = new Vector3(712.755f, 594.48f, 27.733644f);
		pista01p[35] = new Vector3(731.58093f, 601.2276f, 27.733643f);
		pista01p[36] = new Vector3(750.66235f, 607.21484f, 27.733646f);
		pista01p[37] = new Vector3(769.9665f, 612.439f, 27.733646f);
		pista01p[38] = new Vector3(789.4639f, 616.8884f, 27.733646f);
		pista01p[39] = new Vector3(809.12354f, 620.5558f, 27.733644f);
		pista01p[40] = new Vector3(828.9132f, 623.4389f, 27.733643f);
		pista01p[41] = new Vector3(848.8025f, 625.52716f, 27.733643f);
		pista01p[42] = new Vector3(868.75916f, 626.8223f, 27.733643f);
		pista01p[43] = new Vector3(888.7516f, 627.32117f, 27.733643f);
		pista01p[44] = new Vector3(908.74805f, 627.01996f, 27.733643f);
		pista01p[45] = new Vector3(928.7166f, 625.9244f, 27.733643f);
		pista01p[46] = new Vector3(948.6253f, 624.0296f, 27.73364f);
		pista01p[47] = new Vector3(968.4494f, 621.3893f, 27.733643f);
		pista01p[48] = new Vector3(988.24963f, 618.5693f, 27.733643f);
		pista01p[49] = new Vector3(1008.0497f, 615.74927f, 27.733644f);
		pista01p[50] = new Vector3(1027.85f, 612.92926f, 27.733643f);
		pista01p[51] = new Vector3(1047.6501f, 610.1092f, 27.733644f);
		pista01p[52] = new Vector3(1067.4503f, 607.2892f, 27.733643f);
		pista01p[53] = new Vector3(1087.2505f, 604.4691f, 27.733644f);
		pista01p[54] = new Vector3(1107.0507f, 601.6492f, 27.733644f);
		pista01p[55] = new Vector3(1126.851f, 598.82916f, 27.733644f);
		pista01p[56] = new Vector3(1146.6511f, 596.0091f, 27.733644f);
		pista01p[57] = new Vector3(1166.4513f, 593.189f, 27.733646f);
		pista01p[58] = new Vector3(1186.2515f, 590.36896f, 27.733646f);
		pista01p[59] = new Vector3(1206.0518f, 587.549f, 27.733644f);
		pista01p[60] = new Vector3(1225.8518f, 584.72894f, 27.733644f);
		pista01p[61] = new Vector3(1245.6521f, 581.90894f, 27.733643f);
		pista01p[62] = new Vector3(1265.4523f, 579.0889f, 27.733643f);
		pista01p[63] = new Vector3(1285.2524f, 576.26886f, 27.733643f);
		pista01p[64] = new Vector3(1305.0527f, 573.44885f, 27.733644f);
		pista01p[65] = new Vector3(1324.8528f, 570.6288f, 27.733644f);
		pista01p[66] = new Vector3(1344.6531f, 567.8088f, 27.733643f);
		pista01p[67] = new Vector3(1364.4532f, 564.9888f, 27.733643f);
		pista01p[68] = new Vector3(1384.2534f, 562.1687f, 27.733643f);
		pista01p[69] = new Vector3(1404.0537f, 559.34863f, 27.733643f);
		pista01p[70] = new Vector3(1423.8539f, 556.52856f, 27.733643f);
		// Height falls steadily from here, reaching 0 at index 99.
		pista01p[71] = new Vector3(1443.529f, 552.9973f, 27.683163f);
		pista01p[72] = new Vector3(1462.595f, 547.0095f, 27.456545f);
		pista01p[73] = new Vector3(1480.6987f, 538.5537f, 27.049547f);
		pista01p[74] = new Vector3(1497.52f, 527.7786f, 26.469284f);
		pista01p[75] = new Vector3(1512.7758f, 514.8895f, 25.72719f);
		pista01p[76] = new Vector3(1526.208f, 500.11768f, 24.836737f);
		pista01p[77] = new Vector3(1537.5939f, 483.72464f, 23.813828f);
		pista01p[78] = new Vector3(1546.7413f, 465.9918f, 22.676062f);
		pista01p[79] = new Vector3(1553.4713f, 447.21442f, 21.44213f);
		pista01p[80] = new Vector3(1557.6609f, 427.71735f, 20.133293f);
		pista01p[81] = new Vector3(1559.2231f, 407.8401f, 18.772223f);
		pista01p[82] = new Vector3(1558.1368f, 387.93253f, 17.38293f);
		pista01p[83] = new Vector3(1554.9147f, 368.24564f, 15.987853f);
		pista01p[84] = new Vector3(1551.4812f, 348.5922f, 14.593006f);
		pista01p[85] = new Vector3(1548.0479f, 328.9386f, 13.198151f);
		pista01p[86] = new Vector3(1544.6143f, 309.28482f, 11.803287f);
		pista01p[87] = new Vector3(1541.3458f, 289.6049f, 10.408691f);
		pista01p[88] = new Vector3(1540.0674f, 269.7075f, 9.024158f);
		pista01p[89] = new Vector3(1541.3303f, 249.80733f, 7.67139f);
		pista01p[90] = new Vector3(1545.1238f, 230.22752f, 6.372464f);
		pista01p[91] = new Vector3(1551.3801f, 211.28503f, 5.148336f);
		pista01p[92] = new Vector3(1559.9869f, 193.28194f, 4.018364f);
		pista01p[93] = new Vector3(1570.7904f, 176.49806f, 2.999863f);
		pista01p[94] = new Vector3(1583.6174f, 161.19637f, 2.108738f);
		pista01p[95] = new Vector3(1598.2756f, 147.6301f, 1.359991f);
		pista01p[96] = new Vector3(1614.5352f, 136.02298f, 0.766115f);
		pista01p[97] = new Vector3(1632.1405f, 126.57259f, 0.337492f);
		pista01p[98] = new Vector3(1650.807f, 119.43606f, 0.081344f);
		// Indices 99 through 116 are flat at height 0. Each step adds about 19.67 to x and
		// subtracts about 3.60 from y.
		pista01p[99] = new Vector3(1670.2253f, 114.70371f, 0.0f);
		pista01p[100] = new Vector3(1689.8994f, 111.1074f, 0.0f);
		pista01p[101] = new Vector3(1709.5735f, 107.51103f, 0.0f);
		pista01p[102] = new Vector3(1729.2476f, 103.91468f, 0.0f);
		pista01p[103] = new Vector3(1748.9214f, 100.318436f, 0.0f);
		pista01p[104] = new Vector3(1768.5953f, 96.72214f, 0.0f);
		pista01p[105] = new Vector3(1788.2695f, 93.12578f, 0.0f);
		pista01p[106] = new Vector3(1807.9434f, 89.52947f, 0.0f);
		pista01p[107] = new Vector3(1827.6174f, 85.93314f, 0.0f);
		pista01p[108] = new Vector3(1847.2915f, 82.33679f, 0.0f);
		pista01p[109] = new Vector3(1866.9653f, 78.74047f, 0.0f);
		pista01p[110] = new Vector3(1886.6394f, 75.14415f, 0.0f);
		pista01p[111] = new Vector3(1906.3135f, 71.54782f, 0.0f);
		pista01p[112] = new Vector3(1925.9874f, 67.9515f, 0.0f);
		pista01p[113] = new Vector3(1945.6614f, 64.35517f, 0.0f);
		pista01p[114] = new Vector3(1965.3356f, 60.758823f, 0.0f);
		pista01p[115] = new Vector3(1985.0095f, 57.162495f, 0.0f);
		pista01p[116] = new Vector3(2004.6836f, 53.56616f, 0.0f);
		// A second climb starts here, taking the height from near 0 up to about 31.08 by index
		// 153.
		pista01p[117] = new Vector3(2024.3291f, 49.82609f, 0.008623f);
		pista01p[118] = new Vector3(2043.3804f, 43.811264f, 0.155204f);
		pista01p[119] = new Vector3(2061.233f, 34.84926f, 0.485069f);
		pista01p[120] = new Vector3(2077.426f, 23.15834f, 0.990461f);
		pista01p[121] = new Vector3(2091.561f, 9.054828f, 1.657276f);
		pista01p[122] = new Vector3(2103.309f, -7.085553f, 2.467255f);
		pista01p[123] = new Vector3(2112.393f, -24.856293f, 3.399795f);
		pista01p[124] = new Vector3(2118.59f, -43.822174f, 4.432061f);
		pista01p[125] = new Vector3(2121.7224f, -63.522602f, 5.539277f);
		pista01p[126] = new Vector3(2121.6792f, -83.46743f, 6.694242f);
		pista01p[127] = new Vector3(2118.4468f, -103.14793f, 7.867649f);
		pista01p[128] = new Vector3(2112.1482f, -122.07339f, 9.029794f);
		// The steady climb ends here, and the track bends through the following points while the
		// height keeps increasing more slowly.
		pista01p[129] = new Vector3(2104.4934f, -140.51471f, 10.178267f);
		pista01p[130] = new Vector3(2096.8384f, -158.95616f, 11.326745f);
		pista01p[131] = new Vector3(2089.1836f, -177.39754f, 12.475222f);
		pista01p[132] = new Vector3(2081.5288f, -195.83882f, 13.623691f);
		pista01p[133] = new Vector3(2073.8738f, -214.28029f, 14.772173f);
		pista01p[134] = new Vector3(2066.219f, -232.72156f, 15.920642f);
		pista01p[135] = new Vector3(2058.564f, -251.16284f, 17.06911f);
		pista01p[136] = new Vector3(2050.909f, -269.60428f, 18.217592f);
		pista01p[137] = new Vector3(2043.2542f, -288.04556f, 19.366062f);
		pista01p[138] = new Vector3(2035.5994f, -306.48688f, 20.514532f);
		pista01p[139] = new Vector3(2027.9443f, -324.92838f, 21.663015f);
		pista01p[140] = new Vector3(2019.9536f, -343.22302f, 22.804335f);
		pista01p[141] = new Vector3(2010.4165f, -360.75934f, 23.907707f);
		pista01p[142] = new Vector3(1999.2812f, -377.33035f, 24.960941f);
		pista01p[143] = new Vector3(1986.6406f, -392.78766f, 25.954636f);
		pista01p[144] = new Vector3(1972.6144f, -407.00473f, 26.880575f);
		pista01p[145] = new Vector3(1957.318f, -419.8501f, 27.73026f);
		pista01p[146] = new Vector3(1940.8962f, -431.2275f, 28.497185f);
		pista01p[147] = new Vector3(1923.4832f, -441.027f, 29.174053f);
		pista01p[148] = new Vector3(1905.2366f, -449.17685f, 29.755764f);
		pista01p[149] = new Vector3(1886.3059f, -455.5892f, 30.23628f);
		pista01p[150] = new Vector3(1866.8599f, -460.21793f, 30.611982f);
		pista01p[151] = new Vector3(1847.065f, -463.00897f, 30.878788f);
		pista01p[152] = new Vector3(1827.095f, -463.94345f, 31.034687f);
		pista01p[153] = new Vector3(1807.1228f, -463.03516f, 31.079653f);
		// Indices 153 through 158 hold height near 31.08. The descent that follows brings it to
		// about 0.0006 at index 188.
		pista01p[154] = new Vector3(1787.1909f, -461.3833f, 31.079649f);
		pista01p[155] = new Vector3(1767.2593f, -459.73154f, 31.079653f);
		pista01p[156] = new Vector3(1747.3271f, -458.0797f, 31.079653f);
		pista01p[157] = new Vector3(1727.3955f, -456.4279f, 31.07965f);
		pista01p[158] = new Vector3(1707.4642f, -454.7761f, 31.07965f);
		pista01p[159] = new Vector3(1687.5417f, -453.0219f, 31.067974f);
		pista01p[160] = new Vector3(1667.7537f, -450.15228f, 30.928846f);
		pista01p[161] = new Vector3(1648.2163f, -445.90463f, 30.63146f);
		pista01p[162] = new Vector3(1629.0282f, -440.29904f, 30.17716f);
		pista01p[163] = new Vector3(1610.2838f, -433.3634f, 29.568226f);
		pista01p[164] = new Vector3(1592.076f, -425.13324f, 28.807798f);
		pista01p[165] = new Vector3(1574.4952f, -415.65076f, 27.899815f);
		pista01p[166] = new Vector3(1557.6276f, -404.96356f, 26.848835f);
		pista01p[167] = new Vector3(1541.5574f, -393.12515f, 25.660141f);
		pista01p[168] = new Vector3(1526.3636f, -380.1933f, 24.339518f);
		pista01p[169] = new Vector3(1512.1226f, -366.2311f, 22.893389f);
		pista01p[170] = new Vector3(1498.9064f, -351.3076f, 21.328888f);
		pista01p[171] = new Vector3(1486.7812f, -335.4958f, 19.65367f);
		pista01p[172] = new Vector3(1475.8076f, -318.87552f, 17.876175f);
		pista01p[173] = new Vector3(1466.0305f, -301.53342f, 16.005804f);
		pista01p[174] = new Vector3(1456.6506f, -283.97314f, 14.105174f);
		pista01p[175] = new Vector3(1446.1273f, -267.07056f, 12.273376f);
		pista01p[176] = new Vector3(1434.2968f, -251.04512f, 10.533708f);
		pista01p[177] = new Vector3(1421.2322f, -235.9977f, 8.897118f);
		// Height starts rising again right after the low point at index 188, with no flat stretch
		// in between.
		pista01p[178] = new Vector3(1407.0157f, -222.0207f, 7.373667f);
		pista01p[179] = new Vector3(1391.7373f, -209.19925f, 5.97263f);
		pista01p[180] = new Vector3(1375.4929f, -197.61086f, 4.70249f);
		pista01p[181] = new Vector3(1358.3826f, -187.32745f, 3.571126f);
		pista01p[182] = new Vector3(1340.5106f, -178.41528f, 2.585816f);
		pista01p[183] = new Vector3(1321.9902f, -170.92659f, 1.752349f);
		pista01p[184] = new Vector3(1302.9344f, -164.90944f, 1.076069f);
		pista01p[185] = new Vector3(1283.461f, -160.40346f, 0.561415f);
		pista01p[186] = new Vector3(1263.6909f, -157.43823f, 0.211755f);
		pista01p[187] = new Vector3(1243.7462f, -156.0315f, 0.029185f);
		pista01p[188] = new Vector3(1223.7488f, -156.06203f, 0.000608f);
		pista01p[189] = new Vector3(1203.8348f, -157.75352f, 0.103721f);
		// From about index 200 to 209 x barely changes while y drops by about 19.94 per point and
		// height gains about 1.47 per point. After conversion this is a straight climb along the
		// scene's z axis.
		pista01p[190] = new Vector3(1184.3055f, -161.9898f, 0.394863f);
		pista01p[191] = new Vector3(1165.4923f, -168.71622f, 0.870366f);
		pista01p[192] = new Vector3(1147.7089f, -177.81367f, 1.521788f);
		pista01p[193] = new Vector3(1131.246f, -189.11649f, 2.337231f);
		pista01p[194] = new Vector3(1116.3733f, -202.43294f, 3.30285f);
		pista01p[195] = new Vector3(1103.324f, -217.53096f, 4.401793f);
		pista01p[196] = new Vector3(1092.3171f, -234.16837f, 5.616439f);
		pista01p[197] = new Vector3(1083.5516f, -252.08195f, 6.9276f);
		pista01p[198] = new Vector3(1077.1813f, -270.97418f, 8.31351f);
		pista01p[199] = new Vector3(1073.321f, -290.53088f, 9.751128f);
		pista01p[200] = new Vector3(1072.023f, -310.42023f, 11.216045f);
		pista01p[201] = new Vector3(1072.4501f, -330.36096f, 12.686623f);
		pista01p[202] = new Vector3(1072.9316f, -350.30127f, 14.157231f);
		pista01p[203] = new Vector3(1073.4133f, -370.2413f, 15.627814f);
		pista01p[204] = new Vector3(1073.895f, -390.1816f, 17.09842f);
		pista01p[205] = new Vector3(1074.3766f, -410.12158f, 18.569002f);
		pista01p[206] = new Vector3(1074.8583f, -430.06152f, 20.039581f);
		pista01p[207] = new Vector3(1075.3398f, -450.00156f, 21.510162f);
		pista01p[208] = new Vector3(1075.8215f, -469.9416f, 22.98075f);
		pista01p[209] = new Vector3(1076.3011f, -489.882f, 24.451338f);
		pista01p[210] = new Vector3(1075.6449f, -509.80765f, 25.907269f);
		pista01p[211] = new Vector3(1072.7748f, -529.53906f, 27.322472f);
		// Indices 222 through 231 hold the highest height in the data, about 35.94.
		pista01p[212] = new Vector3(1067.7139f, -548.8296f, 28.679108f);
		pista01p[213] = new Vector3(1060.52f, -567.4358f, 29.959974f);
		pista01p[214] = new Vector3(1051.2949f, -585.12933f, 31.149529f);
		pista01p[215] = new Vector3(1040.1608f, -601.6954f, 32.23344f);
		pista01p[216] = new Vector3(1027.2582f, -616.9329f, 33.19862f);
		pista01p[217] = new Vector3(1012.7457f, -630.65393f, 34.033154f);
		pista01p[218] = new Vector3(996.79803f, -642.68567f, 34.726444f);
		pista01p[219] = new Vector3(979.6079f, -652.87274f, 35.269367f);
		pista01p[220] = new Vector3(961.3857f, -661.0813f, 35.654617f);
		// Height descends from here through the rest of the track, reaching 0 at index 261.
		pista01p[221] = new Vector3(942.35815f, -667.20337f, 35.87696f);
		pista01p[222] = new Vector3(922.7735f, -671.21185f, 35.937378f);
		pista01p[223] = new Vector3(903.033f, -674.42316f, 35.937378f);
		pista01p[224] = new Vector3(883.2926f, -677.6347f, 35.93738f);
		pista01p[225] = new Vector3(863.5522f, -680.84607f, 35.93738f);
		pista01p[226] = new Vector3(843.81177f, -684.05743f, 35.93738f);
		pista01p[227] = new Vector3(824.0713f, -687.26874f, 35.937378f);
		pista01p[228] = new Vector3(804.33057f, -690.48016f, 35.937378f);
		pista01p[229] = new Vector3(784.5901f, -693.6915f, 35.937378f);
		pista01p[230] = new Vector3(764.8497f, -696.9029f, 35.937378f);
		pista01p[231] = new Vector3(745.10925f, -700.1142f, 35.937378f);
		pista01p[232] = new Vector3(725.2262f, -702.0545f, 35.82443f);
		pista01p[233] = new Vector3(705.3103f, -700.59106f, 35.413975f);
		pista01p[234] = new Vector3(685.96124f, -695.68353f, 34.71099f);
		pista01p[235] = new Vector3(667.7715f, -687.48706f, 33.737446f);
		pista01p[236] = new Vector3(651.264f, -676.30457f, 32.527195f);
		pista01p[237] = new Vector3(636.9132f, -662.48114f, 31.117098f);
		pista01p[238] = new Vector3(625.1255f, -646.4311f, 29.549072f);
		pista01p[239] = new Vector3(616.2881f, -628.59686f, 27.86722f);
		pista01p[240] = new Vector3(610.6947f, -609.50195f, 26.121405f);
		pista01p[241] = new Vector3(608.5409f, -589.7219f, 24.364635f);
		pista01p[242] = new Vector3(609.8328f, -569.8612f, 22.649744f);
		pista01p[243] = new Vector3(612.5894f, -550.1238f, 20.966394f);
		pista01p[244] = new Vector3(615.34607f, -530.38635f, 19.283052f);
		pista01p[245] = new Vector3(618.10266f, -510.6489f, 17.599712f);
		pista01p[246] = new Vector3(620.85925f, -490.9115f, 15.916372f);
		pista01p[247] = new Vector3(623.61597f, -471.17374f, 14.233006f);
		pista01p[248] = new Vector3(626.21893f, -451.41666f, 12.551497f);
		pista01p[249] = new Vector3(627.04065f, -431.51297f, 10.897952f);
		pista01p[250] = new Vector3(625.61414f, -411.63913f, 9.297351f);
		pista01p[251] = new Vector3(621.94336f, -392.0492f, 7.77047f);
		// The height is 0 from index 261 to the end, so the track finishes on the same level it
		// started on.
		pista01p[252] = new Vector3(616.0827f, -372.99225f, 6.336564f);
		pista01p[253] = new Vector3(608.11633f, -354.70688f, 5.013327f);
		pista01p[254] = new Vector3(598.1511f, -337.4197f, 3.816985f);
		pista01p[255] = new Vector3(586.3148f, -321.34616f, 2.762365f);
		pista01p[256] = new Vector3(572.7533f, -306.68878f, 1.862828f);
		pista01p[257] = new Vector3(557.6315f, -293.63672f, 1.13021f);
		pista01p[258] = new Vector3(541.13544f, -282.36133f, 0.574411f);
		pista01p[259] = new Vector3(523.4716f, -273.01144f, 0.203018f);
		pista01p[260] = new Vector3(504.8656f, -265.70615f, 0.020747f);
		pista01p[261] = new Vector3(485.6421f, -260.19827f, 0.0f);
		pista01p[262] = new Vector3(466.36554f, -254.86855f, 0.0f);
		pista01p[263] = new Vector3(447.55005f, -248.11728f, 0.0f);
		pista01p[264] = new Vector3(429.57617f, -239.36862f, 0.0f);
		pista01p[265] = new Vector3(412.65765f, -228.72176f, 0.0f);
		pista01p[266] = new Vector3(396.99066f, -216.30579f, 0.0f);
		pista01p[267] = new Vector3(382.7555f, -202.2713f, 0.0f);
		pista01p[268] = new Vector3(370.1162f, -186.78381f, 0.0f);
		pista01p[269] = new Vector3(359.21466f, -170.0278f, 0.0f);
		pista01p[270] = new Vector3(350.177f, -152.19748f, 0.0f);
		pista01p[271] = new Vector3(343.1128f, -133.4974f, 0.0f);
		pista01p[272] = new Vector3(338.11084f, -114.143364f, 0.0f);
		pista01p[273] = new Vector3(335.24188f, -94.35996f, 0.0f);
		pista01p[274] = new Vector3(334.53326f, -74.38263f, 0.0f);
		pista01p[275] = new Vector3(335.9157f, -54.43811f, 0.0f);
		pista01p[276] = new Vector3(337.92633f, -34.539436f, 0.0f);
		pista01p[277] = new Vector3(340.71533f, -14.739781f, 0.0f);
		pista01p[278] = new Vector3(344.9983f, 4.791261f, 0.0f);
		pista01p[279] = new Vector3(350.7505f, 23.941452f, 0.0f);
		pista01p[280] = new Vector3(357.9386f, 42.599873f, 0.0f);
		// This last point lies about 9.9 units from point 0 (dx 4.72, dy 8.73). The point list
		// does not repeat the first point at its end.
		pista01p[281] = new Vector3(366.52118f, 60.659336f, 0.0f);

		// Holds the original second component while it is overwritten, so it can still be written
		// into z afterwards.
		float temp = 0.0f;
		
		// Bounded by pista01p.Length rather than a literal, so the conversion covers every point
		// even if the array size above changes.
		for(int c = 0; c < pista01p.Length; c++)
		{
			// Negates x, for example 371.24 becomes -371.24. Combined with the y/z swap below, the
			// full mapping (x, y, z) to (-x, z, -y) has determinant -1. That means it is a
			// reflection, so the direction the loop winds, seen from above, is reversed compared
			// with the raw data.
			pista01p[c].x = -(pista01p[c].x);

			// The old y must be saved before the next line replaces it. Without temp, z would
			// receive the height value instead of the original y.
			temp = pista01p[c].y;
			// The source height becomes y, which is the up axis in Unity. For point 25, 27.73
			// becomes its new y.
			pista01p[c].y = pista01p[c].z;
			// The original y goes to z with its sign flipped. Point 25's y of 516.24 becomes z =
			// -516.24, so point 25 ends up at (-550.72, 27.73, -516.24).
			pista01p[c].z = -temp;
		}

		// Built only after the loop, so the spline is made from the converted coordinates. The
		// second argument is passed as false.
		path = new GoSpline(pista01p, false);
		// buildPath is called immediately after construction, before the method returns. Code
		// reading path after this method has finished therefore gets a spline whose path has
		// already been built.
		path.buildPath();	

	}
	
	
}
