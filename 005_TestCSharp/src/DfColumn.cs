/*
 * Extends a grid text column to carry a CAN ID, an auxiliary key and a DBCSignal and BitRegister
 * alongside it.
 */
using System;
using System.Windows.Forms;

using Common;
using Common.Ndc;

namespace TestCSharp
{
	internal class DfColumn : DataGridViewTextBoxColumn
	{
		// fields - ID & keys
		private UInt32 _canID;
		/// <summary>
		/// AuxID, AuxType and TypeID are not stored; each read recomputes them from this key, so
		/// setting AuxKey changes all three.
		/// </summary>
		private Int64 _auxKey;

		// fields - DataForm dependent
		private Common.DBCSignal _dbcSig;
		private Common.BitRegister _smbusBit;

		// properties
		public UInt32 CanID
		{
			get { return _canID; }
			set {
				_canID = value;
			}
		}
		public Int64 AuxKey
		{
			get { return _auxKey; }
			set { _auxKey = value; }
		}
		public Int32 AuxID
		{	get { return Common.Ndc.AuxKey.GetAuxID(_auxKey); }	}

		public Int32 AuxType
		{	get { return Common.Ndc.AuxKey.GetAuxType(_auxKey); }	}

		public Int32 TypeID
		{	get { return Common.Ndc.AuxKey.GetAuxTypeID(_auxKey); }	}

		public DBCSignal DbcSig
		{
			get { return _dbcSig; }
			set { _dbcSig = value; }
		}
		public BitRegister SmbusBit
		{
			get { return _smbusBit; }
			set { _smbusBit = value; }
		}
	}
}
