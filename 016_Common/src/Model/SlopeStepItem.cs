/*
 * Holds one slope-step segment as three public doubles. Nothing here checks how they relate to
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 斜坡工步的一段: 起止值(电压或电流, 基本单位)与斜率
    /// </summary>
    public class SlopeStepItem
    {
        public double StartValue;
        public double EndValue;
        public double SlopeValue;
    }
}
