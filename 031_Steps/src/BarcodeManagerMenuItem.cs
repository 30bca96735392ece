/*
 * Checkable menu item that carries a barcode manager parameter type in T. NewMenuItem sets T and
 * uses the type's text from BarcodeManagerParamToText as both Name and Text, so items get distinct
 * names only if those texts differ.
 */
using System;

using System.Windows.Forms;



using Common;
using Resource = Common.Resource.Resource;
using ValueType = Common.ValueType;

namespace Steps
{
    class BarcodeManagerMenuItem : ToolStripMenuItem
    {
        private ValueType.BarcodeManagerParamType _t;
        public ValueType.BarcodeManagerParamType T { get { return _t; } set { _t = value; } }
        public static BarcodeManagerMenuItem NewMenuItem(ValueType.BarcodeManagerParamType t)
        {
            BarcodeManagerMenuItem bmi = new BarcodeManagerMenuItem();
            bmi.T = t;
            //通用
            bmi.Name = ValueType.BarcodeManagerParamToText(t);
            bmi.AutoSize = true;
            bmi.Text = bmi.Name;
            bmi.CheckOnClick = true;
            return bmi;
        }
    }
}
