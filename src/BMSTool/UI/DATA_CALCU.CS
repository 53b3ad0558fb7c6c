using System;

namespace BMSTool.UI
{
    public class DATA_CALCU<T>
    {
        /// <summary>
        /// 计算数组的最大值
        /// </summary>
        public static decimal CalculateMaxValue(Variable<T>[] cell, ref int cellNum)
        {
            decimal maxValue = decimal.MinValue;
            for(int i = 0; i < cell.Length; i++)
            {
                decimal data = Convert.ToDecimal(cell[i].Value);
                if (data > maxValue)
                {
                    maxValue = data;
                    cellNum = i;
                }
            }
            return maxValue;
        }

        /// <summary>
        /// 计算数组的最小值
        /// </summary>
        public static decimal CalculateMinValue(Variable<T>[] cell, ref int cellNum)
        {
            decimal minValue = decimal.MaxValue;
            for (int i = 0; i < cell.Length; i++)
            {
                decimal data = Convert.ToDecimal(cell[i].Value);
                if (data < minValue)
                {
                    minValue = data;
                    cellNum = i;
                }
            }
            return minValue;
        }

        /// <summary>
        /// 计算数组的和
        /// </summary>
        public static decimal CalculateSumValue(Variable<T>[] cell)
        {
            decimal sumValue = 0;
            for (int i = 0; i < cell.Length; i++)
            {
                sumValue = sumValue + Convert.ToDecimal(cell[i].Value);
            }
            return sumValue/(decimal)1E3;
        }
    }
}
