/*
 * Circular queue of fixed-size records kept in one byte array, tracked by a write index, a read
 * index and a member count. DataFifoInitial must run first to set the record size and capacity.
 * Fifo_AddData copies records in at the write index and Fifo_DelData copies them out at the read
 * index, splitting into two copies when the range wraps past the end. Both methods copy outside
 * the lock and then update index and count inside it, so a record is counted only after its bytes
 * are in place. Fifo_Reset and Dispose(true) drop the buffer and sizes.
 */
using System;

namespace BMSTool.Driver
{

    /// <summary>
    /// 类名:DataFifo 
    /// 日期:2016-3-10
    /// 描述:FIFO操作
    /// </summary>
    public class DataFifo
    {

        /// <summary>
        /// STATUS_ERR equals 0, the same as a count of zero, so the add and delete results can
        /// always be read as member counts.
        /// </summary>
        public static readonly uint STATUS_OK  = 1;
        public static readonly uint STATUS_ERR = 0;

        /// <summary>
        /// 定义FIFO队列
        /// </summary>
        public struct FIFO_STRU
        {
            public uint memberSize; //单个成员的大小（单位：字节）
            public uint maxMemberNum;//最大成员数（总共可存放的个数）
            public volatile uint writePos;  //写指针
            public volatile uint readPos;   //读指针
            public volatile uint curMemberNum;//当前数据个数
            public uint maxFifoDeep;//记录fifo中最大的数据个数
            public uint readErrCount;//读计数
            public uint writeErrCount;//写计数
            public byte[] FifoBuf;  //fifo首地址（动态内存分配）
        }
        
        public FIFO_STRU ptFifo;

        /// <summary>
        /// 定义Fifo的同步对象
        /// </summary>        
        private readonly System.Object Data_Sync = new System.Object();//对象锁
 

        /// <summary>
        /// 初始化FIFO队列
        /// </summary>
        /// <param name="memberSize">成员的字节数</param>
        /// <param name="memberNum">成员的总数</param>
        public void DataFifoInitial(uint memberSize, uint memberNum)
        {
            ptFifo = new FIFO_STRU();
            // The size is memberSize times memberNum in uint; for example, 4-byte records with 100
            // members give a 400-byte buffer. Indexes and counts start at zero in the fresh
            // struct.
            ptFifo.FifoBuf = new byte[memberSize * memberNum];
            ptFifo.memberSize = memberSize;
            ptFifo.maxMemberNum = memberNum;
        }


        /// <summary>
        /// 重置FIFO队列
        /// </summary>
        public void Fifo_Reset()
        {
            // Afterwards maxMemberNum is 0, Fifo_GetEmptyNum returns 0 and no data is counted, so
            // adds and deletes both return 0 until DataFifoInitial runs again.
            ptFifo = new FIFO_STRU();
        }


        /// <summary>
        /// FIFO添加数据
        /// </summary>
        /// <param name="buf">源数据</param>
        /// <param name="num">source是数组时需要添加的成员数；通常添加一个成员 = 1</param>
        /// <returns>实际添加的成员个数</returns>
        public uint Fifo_AddData(byte[] buf, uint num)
        {
            // buf must hold at least num*memberSize bytes. num is clipped to the free count, so a
            // partial add returns fewer members than requested.
            uint freeNum = Fifo_GetEmptyNum();
            uint maxMemberNum;
            uint memberSize;
            uint writePos;

            maxMemberNum = ptFifo.maxMemberNum;
            memberSize = ptFifo.memberSize;
            writePos = ptFifo.writePos;

            /*1、数据容量限制*/
            if (freeNum == 0)
            {
                ptFifo.writeErrCount++;
                return STATUS_ERR;   //FIFO已满
            }
            if (freeNum < num)  // 比较实际的空闲数和请求添加的数
            {
                num = freeNum;//实际已放的个数<待放的个数，以最小的值为准
            }
            /*2、数据添加方式*/
            if (writePos + num > maxMemberNum)//判断是否会跨尾
            {
                /* 分两步添加*/
                System.Array.Copy(buf, (uint)0, ptFifo.FifoBuf, (uint)(writePos * memberSize), (uint)((maxMemberNum - writePos) * memberSize));//从后面放
                // Wrapped case, with 8 slots, writePos 6, num 4 and 2-byte records. The first copy
                // fills slots 6-7 from buf[0..3], this one fills slots 0-1 from buf[4..7], and
                // writePos becomes 2. When writePos+num equals the slot count, the single copy is
                // used instead and writePos returns to 0.
                System.Array.Copy(buf, (uint)((maxMemberNum - writePos) * memberSize), ptFifo.FifoBuf, (uint)0, (uint)((num - maxMemberNum + writePos) * memberSize));//从头开始放
            }
            else
            {
                /* 直接添加 */
                System.Array.Copy(buf, (uint)0, ptFifo.FifoBuf, (uint)(writePos * memberSize), (uint)(num * memberSize));//从后面放
            }
            // The high-water mark maxFifoDeep is raised only here.
            lock(Data_Sync)
            {
                /* 更新写指针和数据个数*/
                ptFifo.writePos = (writePos + num) % maxMemberNum;
                ptFifo.curMemberNum += num;
                if (ptFifo.curMemberNum > ptFifo.maxFifoDeep)
                {
                    ptFifo.maxFifoDeep = ptFifo.curMemberNum;
                }
            }

            return num;//返回实际添加入列的数据个数
        }



        /// <summary>
        /// FIFO删除数据
        /// </summary>
        /// <param name="num">要删除的个数</param>
        /// <param name="buf">用于存放读取的数据缓冲</param>
        /// <returns>实际删除的个数</returns>
        public uint Fifo_DelData(ref byte[] buf, uint num)
        {
            // The caller's buf is replaced by a new array of exactly num*memberSize bytes, and its
            // previous contents are not used.
            uint dataNum = Fifo_GetDataNum();
            uint maxMemberNum;
            uint memberSize;
            uint readPos;

            maxMemberNum = ptFifo.maxMemberNum;
            memberSize = ptFifo.memberSize;
            readPos = ptFifo.readPos;

            /*1、数据容量限制*/
            if (dataNum == 0)
            {
                return STATUS_ERR; //FIFO已空            
            }
            if (dataNum < num)  // 比较实际的数据量和请求删除的数
            {
                num = dataNum;//实际已放的个数<待放的个数，以最小的值为准
            }
            /*2、数据删除方式*/
            if (readPos + num > maxMemberNum)//判断是否会跨尾
            {
                /* 分两步删除*/
                buf = new byte[num * memberSize];
                // Mirrors the wrapped add: the tail of the ring from readPos fills the front of
                // buf, then the head of the ring fills the rest.
                System.Array.Copy(ptFifo.FifoBuf, (uint)(readPos * memberSize), buf, (uint)0, (uint)((maxMemberNum - readPos) * memberSize));//从后面放
                // In the wrapped case the data is copied into a new buf of num*memberSize bytes,
                // as in the direct case.
                System.Array.Copy(ptFifo.FifoBuf, (uint)0, buf, (uint)((maxMemberNum - readPos) * memberSize), (uint)((num - maxMemberNum + readPos) * memberSize));//从头开始放
            }
            else
            {
                /* 直接删除 */
                buf = new byte[num * memberSize];
                System.Array.Copy(ptFifo.FifoBuf, (uint)(readPos * memberSize), buf, (uint)0, (uint)(num * memberSize));//从后面放
            }
            lock(Data_Sync)
            {
                /* 更新读指针和数据个数*/
                ptFifo.readPos = (readPos + num) % maxMemberNum;
                // A delete only moves readPos; the bytes stay in FifoBuf until they are
                // overwritten.
                ptFifo.curMemberNum -= num;
            }
            return num;//返回实际删除的数据个数
        }

        /// <summary>
        /// 获取当前FIFO内存放的数据长度
        /// </summary>
        /// <returns>返回实际剩余的成员数</returns>
        public uint Fifo_GetDataNum()
        {
            return ptFifo.curMemberNum;
        }

        /// <summary>
        /// 获取当前FIFO中还有多少剩余空间
        /// </summary>
        /// <returns>返回实际剩余的成员数</returns>
        public uint Fifo_GetEmptyNum()
        {
            // One slot is always kept back, so capacity is maxMemberNum-1; with 8 slots and 7
            // stored, this gives 0. When maxMemberNum is 0, the uint subtraction wraps to a huge
            // value, which the check below turns into 0.
            uint num = ptFifo.maxMemberNum - ptFifo.curMemberNum - 1;
            if (num > ptFifo.maxMemberNum)
            {
                num = 0;
            }
            return num;
        }


        /// <summary>
        /// Only disposing == true clears the queue, the same way as Fifo_Reset; false does nothing.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                ptFifo = new FIFO_STRU();
            }
        }
    }
}
