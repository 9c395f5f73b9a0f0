/*
 * Represents one point of an analytics graph: an X coordinate, Y coordinates for a main and a
 * secondary series, and the values behind them. Points order by CoordinateX alone, through Compare
 * for sorts that take an IComparer and through CompareTo. Two points with the same X therefore
 * compare equal whatever their other values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace zenroVia.Data
{
    public class analyticsGraphPoint : IComparer
    {
        public int CoordinateX { get; set; }
        public int CoordinateYMainValue { get; set; }
        public int CoordinateYSecondaryValue { get; set; }
        public int MainValue { get; set; }
        public int SecondaryValue { get; set; }
        public int DisciplineValue { get; set; }
        public int DrivingValue { get; set; }
        public int ProductivityValue { get; set; }

        public analyticsGraphPoint() { }

        [Newtonsoft.Json.JsonConstructor]
        public analyticsGraphPoint(int coordinateX, int coordinateYMainValue, int coordinateYSecondaryValue, int mainValue,
            int secondaryValue, int disciplineValue, int drivingValue, int productivityValue)
        {
            CoordinateX = coordinateX;
            CoordinateYMainValue = coordinateYMainValue;
            CoordinateYSecondaryValue = coordinateYSecondaryValue;
            MainValue = mainValue;
            SecondaryValue = secondaryValue;
            DisciplineValue = disciplineValue;
            DrivingValue = drivingValue;
            ProductivityValue = productivityValue;
        }

        public analyticsGraphPoint Clone()
        {
            // Every member is an int, so the shallow copy is fully independent of the original.
            return this.MemberwiseClone() as analyticsGraphPoint;
        }

        public int CompareTo(Object obj)
        {
            analyticsGraphPoint other = obj as analyticsGraphPoint;
            if (other != null)
                return this.CoordinateX.CompareTo(other.CoordinateX);
            // A non-point argument goes to int.CompareTo(object): null gives 1, and any non-int
            // value throws ArgumentException.
            return this.CoordinateX.CompareTo(obj);
        }

        public int Compare(object x, object y)
        {
            // Both casts throw InvalidCastException for anything that is not a point, and a null
            // argument fails on the first CoordinateX read.
            analyticsGraphPoint point1 = (analyticsGraphPoint)x;
            analyticsGraphPoint point2 = (analyticsGraphPoint)y;

            if (point1.CoordinateX > point2.CoordinateX)
                return 1;
            if (point1.CoordinateX < point2.CoordinateX)
                return -1;
            else
                return 0;
        }
    }
}
