/*
 * Configuration masks: bit 1 (2), bit 2 (4), zero from 0<<1, and 0xFF for the low eight bits.
 */
using System;

namespace BMSTool
{
    public class CONFIG_VALUE
    {
        public const UInt32 CONFIG_INITIALTIVE_BALANCE_SWITCH = (1 << 1);
        public const UInt32 CONFIG_RELAY_CONTROL_SWITCH = (0 << 1);
        public const UInt32 CONFIG_CHARGE_STATUS_SWITCH = (1 << 2);//charging bit config = 0
        public const UInt32 CONFIG_PASSIVE_BALANCE_SWITCH = 0xFF;

    }
}
