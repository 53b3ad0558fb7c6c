/*
 * Holds a temperature array for one plate, null until assigned, plus a sample count.
 */
using System;

namespace BMSTool
{
    public class TEMP_PLATE_DATA
    {
        public Variable<string>[] Temp_Plate_Temp;
        public UInt32 tempSampleNumber;
        public TEMP_PLATE_DATA()
        {

        }
    }
}
