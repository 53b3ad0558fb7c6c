/*
 * Defines a two-value result code and the command codes of a register protocol, where each slave
 * reply code is the master request code plus one, e.g. READ_REG 0x03 is answered by READ_REG_RESP
 * 0x04.
 */
using System.Windows.Controls;

namespace BMSTool
{
    public enum RETURN : int
    {
        _OK = 0x00,
        _ERROR = 0x01,
    }          

    /// <summary>
    /// 命令模式
    /// </summary>
    public enum CMD_MODE : int
    {
        WRITE_REG       = 0x01,       //主机写寄存器
        WRITE_REG_RESP  = 0x02,      //从机应答主机写寄存器
        READ_REG        = 0x03,       //主机读寄存器
        READ_REG_RESP   = 0x04,  //从机应答主机读寄存器
        ERROR_RESP      = 0x05,     //从机出错应答
        DEBUG           = 0x06,          //应用于主机透传其他ECU透传消息
        DEBUG_RESP      = 0x07     //应用于从机透传其他ECU应答消息
    }
}
