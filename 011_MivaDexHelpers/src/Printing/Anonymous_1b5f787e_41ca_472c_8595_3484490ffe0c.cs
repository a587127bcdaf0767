/*
 * Struct grouping a POINTL position with display orientation and fixed-output values, laid out
 * sequentially in declaration order.
 */
namespace MivaDex.Helpers.Printing {
    using System;

    public struct Anonymous_1b5f787e_41ca_472c_8595_3484490ffe0c {

        public POINTL dmPosition;
        

        public UInt32 dmDisplayOrientation;
        
        public UInt32 dmDisplayFixedOutput;
    }
}
