/*
 * Fills pista01p with 237 hard-coded Vector3 points and converts each point in place from (x, y,
 * z) to (-x, z, -y). It then wraps the converted array in a new GoSpline stored in path and calls
 * buildPath on it. Both static fields are shared across the partial staticVars class, so each run
 * replaces the array and spline they held before. The steps must stay in this order: fill all
 * slots, convert, construct the spline, then build it.
 */
using UnityEngine;

public static partial class staticVars
{
    /// <summary>
    /// Private, so only code inside staticVars can run it. Each call builds a new array from
    /// literals, so the conversion below always works on fresh data and a repeat call cannot
    /// double-convert.
    /// </summary>
    private static void iniciaPista08()
    {
        // The size 237 covers indices 0 to 236, and each slot is assigned exactly once, from 236
        // down to 0. A skipped index would keep Vector3's default (0, 0, 0) and become a stray
        // spline point. An index of 237 or more would throw IndexOutOfRangeException.
        pista01p=new Vector3[237];
        // These are raw coordinates, before the axis change at the end; this point becomes
        // (-367.45258, 0, -69.38043). Indices 218 to 236 form a straight run with z = 0. Each step
        // changes x by about 9.694 and y by about 17.494, so the distance is sqrt(93.97 + 306.03)
        // = 20.0. The sample pairs checked in this table all lie about 20 units apart.
        pista01p[236 ]=new Vector3(367.45258f,69.38043f,0);
        pista01p[235]=new Vector3(377.14624f,86.87424f,0);
        pista01p[234]=new Vector3(386.83984f,104.36804f,0);
        pista01p[233]=new Vector3(396.5335f,121.86186f,0);
        pista01p[232]=new Vector3(406.22705f,139.35571f,0);
        pista01p[231]=new Vector3(415.92053f,156.84961f,0);
        pista01p[230]=new Vector3(425.6142f,174.34341f,0);
        pista01p[229]=new Vector3(435.30786f,191.83722f,0);
        pista01p[228]=new Vector3(445.0014f,209.33105f,0);
        pista01p[227]=new Vector3(454.69507f,226.82486f,0);
        pista01p[226]=new Vector3(464.38867f,244.31863f,0);
        pista01p[225]=new Vector3(474.08234f,261.81247f,0);
        pista01p[224]=new Vector3(483.77588f,279.30627f,0);
        pista01p[223]=new Vector3(493.46948f,296.80008f,0);
        pista01p[222]=new Vector3(503.16302f,314.2939f,0);
        pista01p[221]=new Vector3(512.8567f,331.78772f,0);
        pista01p[220]=new Vector3(522.55035f,349.28152f,0);
        pista01p[219]=new Vector3(532.2439f,366.7753f,0);
        pista01p[218]=new Vector3(541.9375f,384.26913f,0);
        // Counting down, index 217 is the first with a nonzero third component, which climbs to
        // about 46.25 by index 184. After conversion this component becomes Unity's Y (up) value.
        pista01p[217]=new Vector3(551.6954f,401.72653f,0.008328f);
        pista01p[216]=new Vector3(562.69086f,418.42172f,0.180355f);
        pista01p[215]=new Vector3(575.296f,433.93338f,0.575805f);
        pista01p[214]=new Vector3(589.3844f,448.1036f,1.190843f);
        pista01p[213]=new Vector3(604.8117f,460.791f,2.018957f);
        pista01p[212]=new Vector3(621.4201f,471.87027f,3.051417f);
        pista01p[211]=new Vector3(639.0416f,481.23178f,4.277656f);
        pista01p[210]=new Vector3(657.49927f,488.7809f,5.685404f);
        pista01p[209]=new Vector3(676.6085f,494.43906f,7.260742f);
        pista01p[208]=new Vector3(696.17725f,498.14554f,8.988045f);
        pista01p[207]=new Vector3(716.0077f,499.86166f,10.849926f);
        pista01p[206]=new Vector3(735.9011f,499.6091f,12.825596f);
        // Indices 196 to 205 are evenly spaced. Neighbours differ by about 19.877 in x, 0.933 in y
        // and 2.011 in z, giving sqrt(395.09 + 0.87 + 4.04) ≈ 20.0.
        pista01p[205]=new Vector3(755.77783f,498.67636f,14.836779f);
        pista01p[204]=new Vector3(775.65454f,497.74368f,16.847967f);
        pista01p[203]=new Vector3(795.5314f,496.81113f,18.859177f);
        pista01p[202]=new Vector3(815.4081f,495.8784f,20.870375f);
        pista01p[201]=new Vector3(835.28485f,494.94565f,22.881561f);
        pista01p[200]=new Vector3(855.1616f,494.01303f,24.892752f);
        pista01p[199]=new Vector3(875.0384f,493.0803f,26.903948f);
        pista01p[198]=new Vector3(894.9152f,492.1476f,28.915146f);
        pista01p[197]=new Vector3(914.792f,491.21494f,30.92634f);
        pista01p[196]=new Vector3(934.6687f,490.28226f,32.937534f);
        pista01p[195]=new Vector3(954.5347f,489.131f,34.925755f);
        pista01p[194]=new Vector3(974.307f,486.79605f,36.78582f);
        pista01p[193]=new Vector3(993.89746f,483.17093f,38.497738f);
        pista01p[192]=new Vector3(1013.2212f,478.26968f,40.053963f);
        pista01p[191]=new Vector3(1032.1956f,472.11478f,41.44798f);
        pista01p[190]=new Vector3(1050.7385f,464.73172f,42.673622f);
        pista01p[189]=new Vector3(1068.7715f,456.15488f,43.726025f);
        pista01p[188]=new Vector3(1086.2148f,446.41757f,44.6001f);
        pista01p[187]=new Vector3(1102.9965f,435.566f,45.29279f);
        pista01p[186]=new Vector3(1119.0398f,423.64102f,45.80012f);
        pista01p[185]=new Vector3(1134.2799f,410.6992f,46.120823f);
        pista01p[184]=new Vector3(1148.6475f,396.79196f,46.252724f);
        // From index 183 down to 158 the third component stays near 46.2568, so these points share
        // one Y value after conversion. For example, index 184 becomes (-1148.6475, 46.252724,
        // -396.79196).
        pista01p[183]=new Vector3(1162.393f,382.26422f,46.256775f);
        pista01p[182]=new Vector3(1176.1183f,367.7173f,46.256783f);
        pista01p[181]=new Vector3(1189.8438f,353.17026f,46.25678f);
        pista01p[180]=new Vector3(1203.5691f,338.6233f,46.25678f);
        pista01p[179]=new Vector3(1217.2944f,324.07635f,46.256775f);
        pista01p[178]=new Vector3(1231.0198f,309.52933f,46.256775f);
        pista01p[177]=new Vector3(1244.7452f,294.9823f,46.256775f);
        pista01p[176]=new Vector3(1258.5697f,280.53156f,46.25678f);
        pista01p[175]=new Vector3(1273.8632f,267.66965f,46.256775f);
        pista01p[174]=new Vector3(1290.8298f,257.11337f,46.256775f);
        pista01p[173]=new Vector3(1309.1277f,249.0824f,46.256783f);
        pista01p[172]=new Vector3(1328.3801f,243.72885f,46.256775f);
        pista01p[171]=new Vector3(1348.1958f,241.14847f,46.25678f);
        pista01p[170]=new Vector3(1368.1775f,241.38956f,46.256775f);
        pista01p[169]=new Vector3(1387.9237f,244.45541f,46.256775f);
        pista01p[168]=new Vector3(1407.0334f,250.2973f,46.256775f);
        pista01p[167]=new Vector3(1425.1152f,258.8039f,46.256775f);
        pista01p[166]=new Vector3(1441.8275f,269.7634f,46.25678f);
        pista01p[165]=new Vector3(1457.9724f,281.56796f,46.25678f);
        pista01p[164]=new Vector3(1474.1172f,293.37244f,46.256783f);
        pista01p[163]=new Vector3(1490.262f,305.17688f,46.25678f);
        pista01p[162]=new Vector3(1506.4067f,316.98135f,46.25678f);
        pista01p[161]=new Vector3(1522.5515f,328.78583f,46.256775f);
        pista01p[160]=new Vector3(1538.6964f,340.59036f,46.256775f);
        pista01p[159]=new Vector3(1554.8411f,352.39478f,46.256775f);
        pista01p[158]=new Vector3(1570.986f,364.19934f,46.25677f);
        // Here the third component starts falling again: it is 46.18 at this index, about 0.0027
        // at index 121 and exactly 0 at index 120.
        pista01p[157]=new Vector3(1587.6532f,375.22736f,46.179676f);
        pista01p[156]=new Vector3(1605.7126f,383.77316f,45.869625f);
        pista01p[155]=new Vector3(1624.8206f,389.59268f,45.32711f);
        pista01p[154]=new Vector3(1644.5648f,392.56766f,44.564312f);
        pista01p[153]=new Vector3(1664.5234f,392.6506f,43.598606f);
        pista01p[152]=new Vector3(1684.275f,389.84897f,42.450977f);
        pista01p[151]=new Vector3(1703.4028f,384.21805f,41.145424f);
        pista01p[150]=new Vector3(1721.4976f,375.86328f,39.708847f);
        pista01p[149]=new Vector3(1738.1655f,364.9508f,38.17147f);
        pista01p[148]=new Vector3(1753.0524f,351.7189f,36.566406f);
        pista01p[147]=new Vector3(1766.4482f,336.95993f,34.932255f);
        // Indices 132 to 146 are another even run, with steps of about 13.313 in x, 14.835 in y
        // and 1.635 in z: sqrt(177.25 + 220.08 + 2.67) ≈ 20.0.
        pista01p[146]=new Vector3(1779.7615f,322.12454f,33.297043f);
        pista01p[145]=new Vector3(1793.0745f,307.28934f,31.661861f);
        pista01p[144]=new Vector3(1806.388f,292.454f,30.026653f);
        pista01p[143]=new Vector3(1819.701f,277.61877f,28.391455f);
        pista01p[142]=new Vector3(1833.0142f,262.78348f,26.756258f);
        pista01p[141]=new Vector3(1846.3271f,247.94815f,25.121058f);
        pista01p[140]=new Vector3(1859.6404f,233.11288f,23.48586f);
        pista01p[139]=new Vector3(1872.9535f,218.2774f,21.850645f);
        pista01p[138]=new Vector3(1886.2666f,203.44214f,20.215448f);
        pista01p[137]=new Vector3(1899.5798f,188.60684f,18.580248f);
        pista01p[136]=new Vector3(1912.8928f,173.77151f,16.945045f);
        pista01p[135]=new Vector3(1926.2059f,158.93634f,15.309864f);
        pista01p[134]=new Vector3(1939.5192f,144.10089f,13.674647f);
        pista01p[133]=new Vector3(1952.8324f,129.2655f,12.039437f);
        pista01p[132]=new Vector3(1966.1455f,114.43013f,10.404229f);
        pista01p[131]=new Vector3(1978.8989f,99.11842f,8.797555f);
        pista01p[130]=new Vector3(1990.0067f,82.56732f,7.280619f);
        pista01p[129]=new Vector3(1999.3203f,64.93515f,5.871421f);
        pista01p[128]=new Vector3(2006.7388f,46.41655f,4.585348f);
        pista01p[127]=new Vector3(2012.1848f,27.216095f,3.436233f);
        pista01p[126]=new Vector3(2015.5989f,7.544327f,2.436647f);
        pista01p[125]=new Vector3(2016.9453f,-12.383369f,1.597434f);
        pista01p[124]=new Vector3(2016.2086f,-32.349205f,0.927788f);
        pista01p[123]=new Vector3(2013.3928f,-52.134354f,0.435402f);
        pista01p[122]=new Vector3(2008.5256f,-71.52092f,0.125963f);
        pista01p[121]=new Vector3(2001.6626f,-90.29629f,0.002682f);
        // Indices 108 to 120 lie flat, with z exactly 0. Their equal steps of about 8.139 in x and
        // 18.269 in y give sqrt(66.25 + 333.75) = 20.0.
        pista01p[120]=new Vector3(1993.5505f,-108.57719f,0);
        pista01p[119]=new Vector3(1985.4114f,-126.84604f,0);
        pista01p[118]=new Vector3(1977.272f,-145.11487f,0);
        pista01p[117]=new Vector3(1969.1328f,-163.38374f,0);
        pista01p[116]=new Vector3(1960.9934f,-181.65257f,0);
        pista01p[115]=new Vector3(1952.8541f,-199.9214f,0);
        pista01p[114]=new Vector3(1944.7147f,-218.19022f,0);
        pista01p[113]=new Vector3(1936.5754f,-236.45905f,0);
        pista01p[112]=new Vector3(1928.436f,-254.72787f,0);
        pista01p[111]=new Vector3(1920.2966f,-272.99695f,0);
        pista01p[110]=new Vector3(1912.1573f,-291.26575f,0);
        pista01p[109]=new Vector3(1904.0181f,-309.5346f,0);
        pista01p[108]=new Vector3(1895.8787f,-327.80338f,0);
        // From here down the third component is nonzero again. It peaks near 29.31 at indices 84
        // and 85, then falls to its low of about 6.22 at index 65.
        pista01p[107]=new Vector3(1887.5378f,-345.97736f,0.024675f);
        pista01p[106]=new Vector3(1876.7622f,-362.79077f,0.357184f);
        pista01p[105]=new Vector3(1863.1554f,-377.39362f,1.075988f);
        pista01p[104]=new Vector3(1847.1699f,-389.31845f,2.156349f);
        pista01p[103]=new Vector3(1829.3386f,-398.2061f,3.560525f);
        pista01p[102]=new Vector3(1810.237f,-403.7958f,5.242022f);
        pista01p[101]=new Vector3(1790.4675f,-405.90555f,7.148093f);
        pista01p[100]=new Vector3(1770.657f,-404.43854f,9.219631f);
        pista01p[99]=new Vector3(1751.4495f,-399.41162f,11.390669f);
        pista01p[98]=new Vector3(1733.4618f,-391.01227f,13.590324f);
        pista01p[97]=new Vector3(1716.2638f,-381.04065f,15.78073f);
        pista01p[96]=new Vector3(1698.7278f,-371.6662f,17.892693f);
        pista01p[95]=new Vector3(1680.5981f,-363.46017f,19.84854f);
        pista01p[94]=new Vector3(1661.9512f,-356.46368f,21.639063f);
        pista01p[93]=new Vector3(1642.8721f,-350.7019f,23.257095f);
        pista01p[92]=new Vector3(1623.4409f,-346.2044f,24.69503f);
        pista01p[91]=new Vector3(1603.7451f,-342.98627f,25.947184f);
        pista01p[90]=new Vector3(1583.8696f,-341.06433f,27.007704f);
        pista01p[89]=new Vector3(1563.9016f,-340.44586f,27.872126f);
        pista01p[88]=new Vector3(1543.9282f,-341.1339f,28.536613f);
        pista01p[87]=new Vector3(1524.0369f,-343.127f,28.998032f);
        pista01p[86]=new Vector3(1504.3142f,-346.4154f,29.254532f);
        pista01p[85]=new Vector3(1484.8359f,-350.9415f,29.312012f);
        pista01p[84]=new Vector3(1465.4424f,-355.83002f,29.310814f);
        pista01p[83]=new Vector3(1446.2905f,-361.57196f,29.179684f);
        pista01p[82]=new Vector3(1427.6287f,-368.74304f,28.827942f);
        // The f suffix on each literal is required, because an unsuffixed decimal is a double and
        // does not convert implicitly to Vector3's float parameters. Integer literals such as 0
        // need no suffix.
        pista01p[81] = new Vector3(1409.5692f, -377.30643f, 28.256811f);
        pista01p[80] = new Vector3(1392.2151f, -387.20657f, 27.470484f);
        pista01p[79] = new Vector3(1375.6677f, -398.38672f, 26.47341f);
        pista01p[78] = new Vector3(1360.0255f, -410.78345f, 25.271076f);
        pista01p[77] = new Vector3(1345.377f, -424.32074f, 23.871128f);
        pista01p[76] = new Vector3(1331.8073f, -438.92014f, 22.28167f);
        pista01p[75] = new Vector3(1319.4012f, -454.50092f, 20.511139f);
        pista01p[74] = new Vector3(1308.227f, -470.96848f, 18.570547f);
        pista01p[73] = new Vector3(1298.3511f, -488.22714f, 16.471098f);
        pista01p[72] = new Vector3(1289.6475f, -506.09393f, 14.243325f);
        pista01p[71] = new Vector3(1280.5032f, -523.7451f, 12.108041f);
        pista01p[70] = new Vector3(1269.7775f, -540.5176f, 10.277957f);
        pista01p[69] = new Vector3(1257.54f, -556.2557f, 8.772983f);
        pista01p[68] = new Vector3(1243.8971f, -570.82336f, 7.606065f);
        pista01p[67] = new Vector3(1228.9681f, -584.0961f, 6.786887f);
        pista01p[66] = new Vector3(1212.8834f, -595.96106f, 6.322133f);
        pista01p[65] = new Vector3(1195.7816f, -606.3164f, 6.215688f);
        pista01p[64] = new Vector3(1177.8096f, -615.07214f, 6.468669f);
        pista01p[63] = new Vector3(1159.1215f, -622.1493f, 7.079564f);
        pista01p[62] = new Vector3(1139.8782f, -627.4856f, 8.043352f);
        pista01p[61] = new Vector3(1120.2466f, -631.03613f, 9.35143f);
        pista01p[60] = new Vector3(1100.419f, -633.11304f, 10.931483f);
        pista01p[59] = new Vector3(1080.5775f, -635.046f, 12.537575f);
        pista01p[58] = new Vector3(1060.7361f, -636.979f, 14.143669f);
        // Indices 54 to 60 step evenly by about 19.841 in x, 1.933 in y and 1.606 in z:
        // sqrt(393.68 + 3.74 + 2.58) ≈ 20.0.
        pista01p[57] = new Vector3(1040.8947f, -638.912f, 15.749763f);
        pista01p[56] = new Vector3(1021.05316f, -640.845f, 17.355852f);
        pista01p[55] = new Vector3(1001.2117f, -642.77783f, 18.961946f);
        pista01p[54] = new Vector3(981.3705f, -644.7108f, 20.568018f);
        pista01p[53] = new Vector3(961.5271f, -646.6277f, 22.171774f);
        pista01p[52] = new Vector3(941.6332f, -647.98865f, 23.69415f);
        pista01p[51] = new Vector3(921.6906f, -648.5165f, 25.092756f);
        pista01p[50] = new Vector3(901.735f, -648.20776f, 26.364677f);
        pista01p[49] = new Vector3(881.8017f, -647.0653f, 27.50806f);
        pista01p[48] = new Vector3(861.92664f, -645.0917f, 28.52089f);
        pista01p[47] = new Vector3(842.145f, -642.29004f, 29.401342f);
        pista01p[46] = new Vector3(822.4924f, -638.66284f, 30.147432f);
        pista01p[45] = new Vector3(803.00336f, -634.2195f, 30.758293f);
        pista01p[44] = new Vector3(783.7129f, -628.96783f, 31.232822f);
        pista01p[43] = new Vector3(764.6547f, -622.91626f, 31.570059f);
        pista01p[42] = new Vector3(745.8642f, -616.0741f, 31.76911f);
        pista01p[41] = new Vector3(727.37244f, -608.4585f, 31.830505f);
        // Indices 39 to 41 share a third component of about 31.8305, so they have one common Y
        // after conversion.
        pista01p[40] = new Vector3(709.0233f, -600.5019f, 31.830511f);
        pista01p[39] = new Vector3(690.67426f, -592.5452f, 31.830505f);
        pista01p[38] = new Vector3(672.39813f, -584.4258f, 31.802025f);
        pista01p[37] = new Vector3(654.73413f, -575.0613f, 31.552376f);
        pista01p[36] = new Vector3(637.886f, -564.3064f, 31.04735f);
        pista01p[35] = new Vector3(621.9665f, -552.2323f, 30.290203f);
        pista01p[34] = new Vector3(607.08435f, -538.9182f, 29.28562f);
        pista01p[33] = new Vector3(593.33594f, -524.45386f, 28.040642f);
        pista01p[32] = new Vector3(580.812f, -508.938f, 26.56396f);
        pista01p[31] = new Vector3(569.5956f, -492.47318f, 24.865318f);
        pista01p[30] = new Vector3(559.76294f, -475.16852f, 22.955847f);
        pista01p[29] = new Vector3(551.384f, -457.1374f, 20.847704f);
        pista01p[28] = new Vector3(544.51056f, -438.5021f, 18.555504f);
        pista01p[27] = new Vector3(539.1875f, -419.3871f, 16.094637f);
        pista01p[26] = new Vector3(534.3939f, -400.1284f, 13.626719f);
        pista01p[25] = new Vector3(528.8906f, -381.0366f, 11.35365f);
        pista01p[24] = new Vector3(522.67914f, -362.14035f, 9.280328f);
        pista01p[23] = new Vector3(515.7684f, -343.46707f, 7.409733f);
        pista01p[22] = new Vector3(508.16833f, -325.0435f, 5.744531f);
        pista01p[21] = new Vector3(499.8886f, -306.89758f, 4.287705f);
        pista01p[20] = new Vector3(490.9422f, -289.055f, 3.040988f);
        pista01p[19] = new Vector3(481.3427f, -271.54138f, 2.006014f);
        pista01p[18] = new Vector3(471.10394f, -254.38205f, 1.1843f);
        pista01p[17] = new Vector3(460.24005f, -237.60239f, 0.577281f);
        pista01p[16] = new Vector3(448.7661f, -221.2272f, 0.186086f);
        pista01p[15] = new Vector3(436.70007f, -205.27951f, 0.010836f);
        // Indices 0 to 14 have z exactly 0. Indices 11 to 14 step evenly by about 12.534 in x and
        // 15.585 in y: sqrt(157.10 + 242.89) ≈ 20.0.
        pista01p[14] = new Vector3(424.19476f, -189.67175f, 0);
        pista01p[13] = new Vector3(411.66077f, -174.08661f, 0);
        pista01p[12] = new Vector3(399.12677f, -158.50143f, 0);
        pista01p[11] = new Vector3(386.5927f, -142.91632f, 0);
        pista01p[10] = new Vector3(374.5307f, -126.9717f, 0);
        pista01p[9] = new Vector3(364.19873f, -109.85889f, 0);
        pista01p[8] = new Vector3(355.7824f, -91.72699f, 0);
        pista01p[7] = new Vector3(349.38025f, -72.78975f, 0);
        pista01p[6] = new Vector3(345.06665f, -53.27056f, 0);
        pista01p[5] = new Vector3(342.8838f, -33.400047f, 0);
        pista01p[4] = new Vector3(342.8562f, -13.40995f, 0);
        pista01p[3] = new Vector3(344.99005f, 6.466003f, 0);
        pista01p[2] = new Vector3(349.26477f, 25.993637f, 0);
        pista01p[1] = new Vector3(355.63074f, 44.94284f, 0);
        // After conversion this point is (-364.01105, 0, -63.0914). It lies about 7.17 units from
        // index 236 (differences of 3.442 in x and 6.289 in y), closer than the usual 20, and it
        // is not repeated at the end of the array.
        pista01p[0] = new Vector3(364.01105f, 63.0914f, 0);

        float temp=0;
        // Maps each (x, y, z) to (-x, z, -y). This is a mirror, not a pure rotation (determinant
        // -1), so turns swap direction while distances and the 20-unit spacing are unchanged. The
        // loop must run once per freshly filled array, because a second pass gives (x, -y, -z)
        // instead of the original.
        for (int i = 0; i < pista01p.Length; i++)
        {
            // Writing through pista01p[i].x changes the struct in place because array elements are
            // variables. The same assignment on a List<Vector3> element would not compile.
            pista01p[i].x =-pista01p[i].x;
            // temp keeps the old y, which is overwritten before z needs it. For index 217
            // (551.6954, 401.72653, 0.008328), the result is (-551.6954, 0.008328, -401.72653).
            // Without temp, z would become -0.008328.
            temp = pista01p[i].y;
            pista01p[i].y = pista01p[i].z;
            pista01p[i].z = -temp;
        }

        // The spline is built only after every point is converted, so it receives the final
        // coordinates; the previous path object is replaced rather than changed.
        path = new GoSpline(pista01p, false);
        // Called before the method returns, so buildPath has already run on path by the time
        // iniciaPista08 finishes.
        path.buildPath();
    }
}
