/*
 * Collects stateless numeric helpers for the viewer. They cover scaling by 1000 with rounding to
 * multiples of 0.5, formatting values and angles through resource formats, and parsing typed
 * numbers and arithmetic expressions. Further helpers give triangle and quad normals,
 * quaternion-to-Euler conversion, clamping, rounding toward or away from zero, and projection
 * between 3D points and window coordinates. The methods share no state. Formatting and parsing
 * depend on patterns and formats held in the resources, while Project and Unproject take
 * OpenGL-style 16-element matrix arrays and viewports.
 */
using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Windows.Controls;

namespace telvoVia
{
    public static class GeometryMath
    {
        /// <summary>
        /// Scales by 1000 and rounds to the nearest multiple of 0.5. For example, 0.12347 gives
        /// 123.47, then 24.694 after dividing by 5, 24.7 after rounding and 123.5 after multiplying
        /// back. The product is cast to float before the division.
        /// </summary>
        public static float DoubleToMm (double value )
        {
            return ((float)Math.Round((double)((float)(value * 1000.0) / 5.0f), 1) * 5.0f);
        }

        /// <summary>
        /// Uses the same scaling and 0.5 step as DoubleToMm for float input; Math.Round's default
        /// sends exact midpoints to the even digit.
        /// </summary>
        public static float FloatToMm(float value)
        {
            return ((float)Math.Round((double)(value * 1000.0f / 5.0f), 1) * 5.0f);
        }

        public static string f2mmStr(float value)
        {
            string str;
            float nmm = (float)Math.Round((double)(value * 1000.0f / 5.0f), 1) * 5.0f;

            // Picks the format by whether the rounded value ends in .5. 123.5 gives 1235 % 10 == 5
            // and uses meter_01; 123.0 gives 0 and uses meter_02. -123.5 gives -5 and also takes
            // meter_02.
            if((nmm * 10) % 10 == 5 )
            {
                str = string.Format(Properties.Resources.meter_01, nmm );
            }
            else
            {
                str = string.Format(Properties.Resources.meter_02, nmm );
            }

            return (str);
        }

        public static string f2Str(float value)
        {
            string str;

            // Truncates to the first decimal digit. 2.34 gives 23 % 10 == 3 and meter_01, while
            // 2.05 gives 20 and meter_02, so a hundredths digit alone never selects meter_01.
            if (((int)(value * 10.0f) % 10) != 0 )
            {
                str = string.Format(Properties.Resources.meter_01, value );
            }
            else
            {
                str = string.Format(Properties.Resources.meter_02, value );
            }

            return (str);
        }

        public static string f2mmStrFullmm(float value)
        {
            string str;
            // Takes the same 0.5-step scaled value as f2mmStr, but always formats it with
            // meter_04.
            float fullmm = (float)Math.Round((double)(value * 1000.0f / 5.0f), 1) * 5.0f;
            str = string.Format(Properties.Resources.meter_04, fullmm);

            return (str);
        }

        public static string f2mmStrFull(float value)
        {
            string str;
            // Always formats with meter_01 whatever the fraction, unlike f2mmStr.
            float fullmm = (float)Math.Round((double)(value * 1000.0f / 5.0f), 1) * 5.0f;
            str = string.Format(Properties.Resources.meter_01, fullmm);

            return (str);
        }

        public static string Rad2DegStrFull(float value)
        {
            string str;
            // Converts radians to degrees rounded to one decimal: π/4 gives 45.0, which is
            // formatted with meter_03.
            float fullrad = (float)Math.Round((double)((value * 180.0f) / (float)Math.PI), 1);
            str = string.Format(Properties.Resources.meter_03, fullrad);

            return (str);
        }

        public static string DegStrFull(float value)
        {
            string str;
            // Rounds to one decimal without any scaling before formatting with meter_01.
            float fullrad = (float)Math.Round((double)value, 1);
            str = string.Format(Properties.Resources.meter_01, fullrad);

            return (str);
        }


        /// <summary>
        /// Returns false when the cleaned text is not a number, and num then becomes 0 because
        /// TryParse clears its out value. str must not be null, since Replace is called on it.
        /// </summary>
        public static bool GetText2Float(string str , ref float num )
        {
            float fnum = 0;

            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(Properties.Resources.meter0);

            // The meter1-to-meter2 substitution runs before the meter0 pattern removes characters,
            // so text produced by the substitution is also subject to removal.
            string str_chg = str.Replace(Properties.Resources.meter1, Properties.Resources.meter2);

            str_chg = rgx.Replace(str_chg, "");

            // Parsing uses the current culture's number format.
            bool cnv = float.TryParse(str_chg, out fnum);
            num = (float)fnum;

            return (cnv);
        }

        /// <summary>
        /// Evaluates input_str as an arithmetic expression, optionally prefixed with original_size.
        /// output_num is 0 on every false return and holds the result otherwise.
        /// </summary>
        public static bool GetText2CalcResult(float original_size, string input_str, ref float output_num)
        {
            string defstr = input_str;

            // 文字列から演算に使われない文字を削除
            System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(Properties.Resources.meter3);
            string t = rg.Replace(defstr, "");

            // 演算として成立しなければfalseを返す（演算子の重複とか％とか）
            if (System.Text.RegularExpressions.Regex.IsMatch(t, Properties.Resources.meter4) ||
                 System.Text.RegularExpressions.Regex.IsMatch(t, Properties.Resources.meter5) ||
                 System.Text.RegularExpressions.Regex.IsMatch(t, Properties.Resources.meter6) )
            {
                output_num = 0;
                return false;
            }

            // 先頭だけが演算子かピリオド（.）の場合は元値を先頭に付け足す
            if (!System.Text.RegularExpressions.Regex.IsMatch(t, Properties.Resources.meter7))
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(t, Properties.Resources.meter8))
                {
                    // The base value is multiplied by 1000 before insertion. Invariant culture
                    // keeps its decimal separator a period, the form DataTable expressions accept,
                    // while the rest of t is passed on as typed.
                    original_size *= 1000;
                    string add_str = string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.meter9, original_size);
                    t = t.Insert(0, add_str);
                }
                else
                {
                    output_num = 0;
                    return false;
                }
            }

            // 計算し、結果をstring型で戻して数値型に変換
            System.Data.DataTable dt = new System.Data.DataTable();
            // DataTable.Compute evaluates the arithmetic; a syntax error or an integer division by
            // zero here throws, and is reported as false, as is a division that gives no number.
            string result;
            try
            {
                result = dt.Compute(t, "").ToString();
            }
            catch (Exception)
            {
                output_num = 0;
                return false;
            }

            float fnum = 0.0f;

            // 数値型への変換失敗時はfalse
            bool cnv = float.TryParse(result, out fnum);
            if (!cnv || float.IsInfinity(fnum) || float.IsNaN(fnum))
            {
                output_num = 0;
                return false;
            }
            output_num = fnum;

            // 全て通ったらtrue
            return (cnv);
        }

        /// <summary>
        /// Returns the unit normal of triangle v0, v1, v2 as the cross product of edges v1 - v0 and
        /// v2 - v0, following the right-hand rule. For example, (0,0,0), (1,0,0), (0,1,0) yields
        /// (0,0,1).
        /// </summary>
        public static OpenTK.Vector3 GetNormal(OpenTK.Vector3 v0, OpenTK.Vector3 v1, OpenTK.Vector3 v2)
        {
            OpenTK.Vector3 vc1 = v1 - v0;
            OpenTK.Vector3 vc2 = v2 - v0;
            OpenTK.Vector3 n = new OpenTK.Vector3( vc1.Y * vc2.Z - vc1.Z * vc2.Y, vc1.Z * vc2.X - vc1.X * vc2.Z, vc1.X * vc2.Y - vc1.Y * vc2.X );
            float len = (float)Math.Sqrt( n.X * n.X + n.Y * n.Y + n.Z * n.Z );

            n /= len;

            return (n);
        }

        /// <summary>
        /// Splits the quad along the v0-v2 diagonal into triangles (v0,v1,v2) and (v2,v3,v0), then
        /// sums their unit normals and renormalizes. For a planar quad both normals agree and the
        /// result equals either one.
        /// </summary>
        public static OpenTK.Vector3 GetNormal(OpenTK.Vector3 v0, OpenTK.Vector3 v1, OpenTK.Vector3 v2, OpenTK.Vector3 v3)
        {
            OpenTK.Vector3 n0 = GetNormal(v0, v1, v2);
            OpenTK.Vector3 n1 = GetNormal(v2, v3, v0);
            OpenTK.Vector3 n = n0 + n1;

            n.Normalize();

            return (n);
        }

        /// <summary>
        /// Returns three angles in radians: X and Z from Atan2 in -π..π, and Y from Asin in
        /// -π/2..π/2. For the identity quaternion (0,0,0,1), test is 0 and all three angles are 0.
        /// </summary>
        public static OpenTK.Vector3 QuaternionToEuler(OpenTK.Quaternion tq)
        {
            OpenTK.Vector3 ret;
            ret = new OpenTK.Vector3();

            // The sine of the Y angle; it is clamped to ±1 outside [-1, 1] so that Asin cannot
            // return NaN when rounding pushes it just past ±1.
            double test = 2.0f * (tq.X * tq.Z + tq.W * tq.Y);

            ret.X = (float)Math.Atan2(-2.0f * (tq.Y * tq.Z - tq.W * tq.X),
                                      (tq.W * tq.W - tq.X * tq.X - tq.Y * tq.Y + tq.Z * tq.Z));

            if (test < -1.0 || test > 1.0)
            {
                // Math.Sign yields ±1, so Y becomes exactly ±π/2 here.
                ret.Y = (float)Math.Asin(Math.Sign(test));
            }
            else
            {
                ret.Y = (float)Math.Asin(test);
            }

            ret.Z = (float)Math.Atan2(-2.0f * (tq.X * tq.Y - tq.W * tq.Z),
                                      (tq.W * tq.W + tq.X * tq.X - tq.Y * tq.Y - tq.Z * tq.Z));

            return ret;
        }

        public static float RadToDeg(float rad)
        {
            return (rad * 180.0f) / (float)Math.PI;
        }

        public static float DegToRad(float deg)
        {
            return (deg * (float)Math.PI) / 180.0f;
        }

        /// <summary>
        /// Pulls a value beyond ±limit back inside by offset and leaves others unchanged. With
        /// limit 10 and offset 0.5, 12 becomes 9.5 and -12 becomes -9.5, while 10, -10 and 0 stay
        /// as they are.
        /// </summary>
        public static float MaxMin(float value, float limit, float offset)
        {
            if (value > 0)
            {
                if (value > limit)
                {
                    value = limit - offset;
                }
            }
            else
            {
                if (value < -limit)
                {
                    value = -limit + offset;
                }
            }

            return value;


        }

    // (implementation of Project() )

        public static bool Project(ref Vector3 v, ref float[] modelview, ref float[] projection, ref int[] viewport, out Vector3 win)
        {
            // win is zeroed first, so it holds (0,0,0) whenever false is returned.
            win = new Vector3();
            float view_w = (float)viewport[2] / (float)viewport[3];

            // The column-major arrays fill OpenTK's row-major Matrix4 row by row, and
            // Vector4.Transform multiplies a row vector by it. The two transforms below therefore
            // apply modelview first and projection second.
            Matrix4 mview = new Matrix4(
                modelview[0], modelview[1], modelview[2], modelview[3],
                modelview[4], modelview[5], modelview[6], modelview[7],
                modelview[8], modelview[9], modelview[10], modelview[11],
                modelview[12], modelview[13], modelview[14], modelview[15]);
            
            Matrix4 proj = new Matrix4(
                projection[0], projection[1], projection[2], projection[3],
                projection[4], projection[5], projection[6], projection[7],
                projection[8], projection[9], projection[10], projection[11],
                projection[12], projection[13], projection[14], projection[15]);



            Vector4 vec = new Vector4(v, 1.0f);

            vec = Vector4.Transform(vec, mview);
            vec = Vector4.Transform(vec, proj);

            // A W of 0 cannot be divided back into normalized coordinates, so the projection
            // fails.
            if(vec.W != 0)
            {
                vec.X /= vec.W;
                vec.Y /= vec.W;
                vec.Z /= vec.W;

                // Maps normalized X and Y from -1..1 onto the viewport. With viewport (0, 0, 800,
                // 600), x 0 gives 400 and y 0.5 gives 450, counted from the bottom edge. Z is
                // mapped from -1..1 to 0..1.
                win.X = (viewport[0] + (1.0f + vec.X) * viewport[2] / 2.0f);
                win.Y = (viewport[1] + (1.0f + vec.Y) * viewport[3] / 2.0f);

                win.Z = (1.0f + vec.Z) / 2.0f; 
                return true;
            }
            else
            {
                return false;
            }
        }

        // Projectの逆関数
        public static Vector4 Unproject(ref float[] modelview, ref float[] projection, ref int[] viewport, Vector2 mouse)
        {
            Vector4 win = new Vector4();

            // Mouse coordinates are taken relative to the viewport corner with Y from the top;
            // viewport[0] and [1] are not read. Mouse (400, 300) in an 800 x 600 viewport gives
            // normalized (0, 0), and the sign flip turns downward Y into upward Y.
            win.X = 2.0f * mouse.X / viewport[2] - 1;
            win.Y = -(2.0f * mouse.Y / viewport[3] - 1);
            // Normalized depth 0 is the middle of the -1..1 depth range.
            win.Z = 0.0f;
            win.W = 1.0f;

            Matrix4 proj = new Matrix4(
                projection[0], projection[1], projection[2], projection[3],
                projection[4], projection[5], projection[6], projection[7],
                projection[8], projection[9], projection[10], projection[11],
                projection[12], projection[13], projection[14], projection[15]);



            Matrix4 mview = Matrix4.Invert(new Matrix4(
                modelview[0], modelview[1], modelview[2], modelview[3],
                modelview[4], modelview[5], modelview[6], modelview[7],
                modelview[8], modelview[9], modelview[10], modelview[11],
                modelview[12], modelview[13], modelview[14], modelview[15]));

            // The inverses are applied in the reverse order of Project: projection first, then
            // modelview.
            Matrix4 result = Matrix4.Invert(proj);

            Vector4.Transform(ref win, ref result, out win);
            Vector4.Transform(ref win, ref mview, out win);

            if (win.W > float.Epsilon || win.W < float.Epsilon)
            {
                // Dividing X, Y and Z by W returns from homogeneous coordinates; W itself is left
                // unchanged in the returned vector.
                win.X /= win.W;
                win.Y /= win.W;
                win.Z /= win.W;
            }

            return win;
        }

        /// <summary>
        /// Truncates toward zero at iDigits decimals. 1.239 with 2 digits gives 123.9, floored to
        /// 123, then 1.23; -1.239 takes Ceiling and gives -1.23.
        /// </summary>
        public static double ToRoundDown(double dValue, int iDigits)
        {
            double coef = Math.Pow(10.0, iDigits);

            if (dValue > 0)
            {
                return Math.Floor(dValue * coef) / coef;
            }

            return Math.Ceiling(dValue * coef) / coef;
        }

        /// <summary>
        /// Rounds away from zero at iDigits decimals: 1.231 with 2 digits gives 1.24 and -1.231
        /// gives -1.24. Zero takes the Floor branch and stays 0.
        /// </summary>
        public static double ToRoundUp(double dValue, int iDigits)
        {
            double coef = Math.Pow(10.0, iDigits);

            if (dValue > 0)
            {
                return Math.Ceiling(dValue * coef) / coef;
            }

            return Math.Floor(dValue * coef) / coef;
        }

    }
}
