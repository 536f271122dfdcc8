/*
 * Reads the unit system and station unit from a 5010 row and writes a full 23-entry row built from
 * those two values alone.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class Units5010 : DataLine
    {
        public StationUnit StationUnit;
        public bool SI;
        public override void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 20)
                throw new ArgumentException("5010 needs 20 fields");
            // Field 1 equal to 0 means SI. Field 8 is cast straight to StationUnit without a range
            // check.
            SI = ToI(values[1]) == 0;
            var su = ToI(values[8]);
            StationUnit = (StationUnit)su;
        }

        public override List<string> Write(IUnitConverter convert)
        {
            var uIndex = SI ? "0" : "1";
            // This writes the enum member name, not the short code from UnitTypes.
            var file_su = StationUnit.ToString();
            return new List<string> {"5010", uIndex,uIndex,uIndex,uIndex,uIndex,uIndex,uIndex,
                ToS((int)StationUnit),"1","0","0","0","0","0","1","0","0","0","0","0",
                SI?"SI":"US",file_su};
        }
    }


}
