/*
 * Orders NodeEx tree nodes by server address, then port, then online before offline, then fixture
 * ID, device type and device ID, returning 0 only when all of these match. Null arguments, or
 * arguments whose runtime type is not exactly NodeEx, raise ArgumentException. Default gives a
 * shared instance.
 */
using System;
using System.Collections.Generic;
using System.Collections;


namespace BTS
{
    public class NodeExComparer : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            if (x == null || y == null)
            { throw new ArgumentException("参数不能为空"); }
            // A temporary NodeEx supplies the type to compare with. Equality is exact, so
            // subclasses of NodeEx are rejected as well.
            NodeEx nodeEx = new NodeEx();
            if (!x.GetType().Equals(nodeEx.GetType()) || !y.GetType().Equals(nodeEx.GetType()))
            { throw new ArgumentException("类型不一致"); }
            nodeEx = null;
            
            NodeEx x1 = (NodeEx)x;
            NodeEx y1 = (NodeEx)y;

            int nResult = string.Compare(x1.SvrIP, y1.SvrIP);
            if (nResult != 0)
                return nResult;
            nResult = string.Compare(x1.Port, y1.Port);
            if (nResult != 0)
                return nResult;

            if (!x1.IsOnline && y1.IsOnline)
                return 1;
            else if (x1.IsOnline && !y1.IsOnline)
                return -1;

            if (x1.FixtureID > y1.FixtureID)
                return 1;
            else if (x1.FixtureID < y1.FixtureID)
                return -1;

            // Types are compared as signed bytes, so values above 127 sort first; for example,
            // 0xFF becomes -1 and comes before 0.
            if ((sbyte)x1.DeviceType > (sbyte)y1.DeviceType)
                return 1;
            else if ((sbyte)x1.DeviceType < (sbyte)y1.DeviceType)
                return -1;
            if (x1.DevID > y1.DevID)
                return 1;
            else if (x1.DevID < y1.DevID)
                return -1;
            return 0;
        }

        public static NodeExComparer Default = new NodeExComparer();
    }
}
