/*
 * Turns text values read from the XML into Eyeshot points, lengths, angles and colors, and adds
 * XY-plane geometry helpers and a table of "Close" labels per language. Numbers are parsed with
 * either "." or "," as the decimal mark. Points and lengths are scaled by MMultiplier, and colors
 * go through a ×10 then ÷10 round trip. Angles are either kept as given or converted from degrees
 * to radians.
 */
#region

using System;
using System.Drawing;

using System.Linq;
using devDept.Geometry;
using System.Collections.Generic;

#endregion

// ReSharper disable once CheckNamespace

namespace SeeEyeShotViewer
{
    // ReSharper disable once InconsistentNaming
    internal class Tools
    {
        /// <summary>
        /// Scale for coordinates and lengths: "1500" becomes 15.
        /// </summary>
        private const double MMultiplier = 0.01;
        //*************************************************************************************
        //*************************************************************************************

        public static Point3D ConvertStringValueToDataPoint(string strValue)
        {
            // Components are split on commas, so their decimals must use dots. "100,200,50" gives
            // (1, 2, 0.5), while "1,5,2,3" splits into four parts and, like any count other than
            // three, returns the origin.
            string[] parsingString = strValue.Split(',');
            if (parsingString.Count() == 3)
            {
                double x = ConvertStringValueToDouble(parsingString[0]) * MMultiplier;
                double y = ConvertStringValueToDouble(parsingString[1]) * MMultiplier;
                double z = ConvertStringValueToDouble(parsingString[2]) *MMultiplier;
                return new Point3D(x, y, z);
            }
            return new Point3D(0,0,0);


        }
        //*************************************************************************************
        //*************************************************************************************
        //*************************************************************************************
        //*************************************************************************************

        public static double ConvertStringValueToDataLength(string strValue)
        {
            double x = ConvertStringValueToDouble(strValue) * MMultiplier;
            return x;
        }
        /// <summary>
        /// Dots become commas and the text is parsed with French culture, so "12.5" and "12,5" both
        /// give 12.5; an empty string throws a FormatException.
        /// </summary>
        public static double ConvertStringValueToDouble(string strValue)
        {
            strValue = strValue.Replace(".", ",");
            double x = double.Parse(strValue, System.Globalization.CultureInfo.GetCultureInfo("fr-FR"));
            return x ;
        }

        //*************************************************************************************
        //*************************************************************************************
        public static int ConvertStringValueToInt(string strValue)
        {
            // The result is ten times the input; ConvertStringValueToColor divides it by 10 again.
            int x = int.Parse(strValue) * 10;
            return x;
        }

        public static int ConvertSimpleStringValueToInt(string strValue)
        {
            // Empty input returns -1 instead of throwing; any other text must parse as an integer.
            if (strValue == "") return -1;
            int x = int.Parse(strValue);
            return x;
        }
        //*************************************************************************************
        //*************************************************************************************

        public static double ConvertStringDValueToAngleR(string strValue)
        {
            // Converts degrees to radians: "90" gives about 1.5708.
            double angle = ConvertStringValueToDouble(strValue);
            double rad = angle * Math.PI / 180;
            return rad;
        }
        public static double ConvertStringValueToAngle(string strValue)
        {
            // Unlike ConvertStringValueToDouble, empty input gives 0, and the value keeps its
            // units without conversion.
            double x = 0;
            if (strValue != "")
            {
                strValue = strValue.Replace(".", ",");
                x = double.Parse(strValue, System.Globalization.CultureInfo.GetCultureInfo("fr-FR"));
            }
            return x;
        }

        //*************************************************************************************
        //*************************************************************************************
        public static Color ConvertStringValueToColor(string strValue)
        {

            // Three parts give an opaque color, a fourth part sets alpha, and any other count
            // gives opaque black. For example, "255,128,0" gives alpha 255, red 255, green 128 and
            // blue 0. Color.FromArgb throws for components outside 0–255.
            int red = 0;
            int green = 0;
            int blue = 0;
            int alpha = 255;
            string[] parsingString = strValue.Split(',');
            if (parsingString.Count() == 3)
            {
                red = ConvertStringValueToInt(parsingString[0]) / 10;
                green = ConvertStringValueToInt(parsingString[1]) / 10;
                blue = ConvertStringValueToInt(parsingString[2]) / 10;
            }
            else if (parsingString.Count() == 4)
            {
                red = ConvertStringValueToInt(parsingString[0]) / 10;
                green = ConvertStringValueToInt(parsingString[1]) / 10;
                blue = ConvertStringValueToInt(parsingString[2]) / 10;
                alpha = ConvertStringValueToInt(parsingString[3]) / 10;

            }

            return Color.FromArgb(alpha, red, green, blue);


        }

        /// <summary>
        /// Adds one label for each of the 15 languages. Dictionary.Add throws if a key is already
        /// present, so the dictionary passed in must not already hold any of these languages.
        /// </summary>
        public static void SetCloseTranslation(ref Dictionary<EbLanguageId, string> closeDic)
        {
            closeDic.Add(EbLanguageId.NEbLanguageEnglish, "Close");
            closeDic.Add(EbLanguageId.NEbLanguageFrench, "Fermer");
            closeDic.Add(EbLanguageId.NEbLanguageGerman, "schließen");
            closeDic.Add(EbLanguageId.NEbLanguageItalian, "chiudere");
            closeDic.Add(EbLanguageId.NEbLanguageSpanish, "cerrar");
            closeDic.Add(EbLanguageId.NEbLanguageDanish, "lukke");
            closeDic.Add(EbLanguageId.NEbLanguageDutch, "sluiten");
            closeDic.Add(EbLanguageId.NEbLanguageBelgian, "Close");
            closeDic.Add(EbLanguageId.NEbLanguagePolish, "zamknąć");
            closeDic.Add(EbLanguageId.NEbLanguageUsa, "Close");
            closeDic.Add(EbLanguageId.NEbLanguageTurkish, "yakın");
            closeDic.Add(EbLanguageId.NEbLanguageGreek, "κοντά");
            closeDic.Add(EbLanguageId.NEbLanguageFinnish, "lähellä");
            closeDic.Add(EbLanguageId.NEbLanguageSwedish, "nära");
            closeDic.Add(EbLanguageId.NEbLanguageCzechish, "zavřít");
        }
        public static double DistanceXy(Point3D p1, Point3D p2)
        {
            // Ignores Z: the distance from (0,0,5) to (3,4,9) is 5.
            double distance = Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
            return distance;
        }
        public static void RotationXy(Point3D aReference, ref Point3D p, double angle)
        {
            // Turns p about aReference within the XY plane by an angle given in degrees, writing
            // the new X and Y into p and leaving Z untouched. Cosine and sine are rounded to four
            // decimals, so for 90 degrees cos becomes exactly 0 and sin exactly 1.
            double cosO = Math.Cos(angle * Math.PI / 180);
            double sinO = Math.Sin(angle * Math.PI / 180);
            cosO = Math.Round(cosO, 4, MidpointRounding.ToEven);
            sinO = Math.Round(sinO, 4, MidpointRounding.AwayFromZero);
            var rotationMatrix = new Matrix(2, 2);
            var pointMatrix = new Matrix(1, 2);
            rotationMatrix[0, 0] = cosO;
            rotationMatrix[1, 0] = -sinO;
            rotationMatrix[0, 1] = sinO;
            rotationMatrix[1, 1] = cosO;
            pointMatrix[0, 0] = p.X - aReference.X;
            pointMatrix[0, 1] = p.Y - aReference.Y;
            Matrix resultMatrix = Matrix.Multiplication(rotationMatrix, pointMatrix);
            p.X = aReference.X + resultMatrix[0, 0];
            p.Y = aReference.Y + resultMatrix[0, 1];
        }
    }
}
