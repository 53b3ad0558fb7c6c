/*
 * Defines the status enums of one balance board version in a namespace of their own, reusing enum
 * names that also exist directly in BMSTool.
 */
using System.Windows.Controls;

namespace BMSTool
{
    namespace UI
    {
        namespace Balance_V1_5
        {
            
            /// <summary>
            /// Inside this namespace the plain name resolves to this enum, and elsewhere in BMSTool
            /// to the outer one. Their values differ: 0x01 is BUCK_BOOST_ERROR here but ERROR
            /// there, and not received is 0x0B here but 0xFF there.
            /// </summary>
            public enum BALANCE_STATUS : int
            {
                NOT_USED = 0,//不使用
                BUCK_BOOST_ERROR = 0x01,
                BUCK_ERROR = 0x02,
                BOOST_ERROR = 0x03,
                NORMAL = 0x04,
                CLOSED = 0x05,
                BUCK = 0x06,
                BOOST = 0x07,
                AUTOMATIC = 0x08,
                BUCK_CLOSE_ERROR = 0x09,
                BOOST_CLOSE_ERROR = 0x0A,
                NO_RECV = 0x0B,
            }

            public enum DISCONNECTION_STATUS : int
            {
                NORMAL = 0x00,
                DISCONNECTION = 0x01,
                NO_RECV = 0x02,
            }

            public enum INTER_BALANCE_HITCH : int
            {
                NORMAL = 0x00,
                FAULT = 0x01,
                /// <summary>
                /// Not-received markers vary within this namespace: 0xFF here, 0x02 in
                /// DISCONNECTION_STATUS and WARN_STATUS, and 0x0B in BALANCE_STATUS.
                /// </summary>
                NO_RECV = 0xFF,
            }

            public enum INTER_BALANCE_SWITCH : int
            {
                CLOSE = 0x00,
                OPEN = 0x01,
                NOT_USED = 0x02,
                NO_RECV = 0xFF,
            }

            public enum MODULE_STATUS : int
            {
                BALANCE_CLOSE = 0x00,
                BALANCE_OPEN = 0x01,
                NO_RECV = 0xFF,
            }

            public enum TEMP_STATUS : int
            {
                NO_RECV = -40,
                HIGH = 85,
            }

            public enum WARN_STATUS : int
            {
                NORMAL = 0x00,
                ERROR = 0x01,
                NO_RECV = 0x02,
            }

        }
    }
}
