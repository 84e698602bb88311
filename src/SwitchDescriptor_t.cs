/*
 * Groups Hour and Min with MinNum and three flag fields, each a 32-bit integer.
 */
using System;
using System.Windows.Forms;

namespace ShedulerFormApp
{
    struct SwitchDescriptor_t
    {
        public Int32 MinNum;
        public Int32 Hour;
        public Int32 Min;
        public Int32 OnFlag;
        public Int32 OffFlag;
        public Int32 EndFlag;
    }
}
