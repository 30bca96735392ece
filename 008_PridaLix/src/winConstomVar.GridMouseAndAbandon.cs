using System;
using System.Drawing;

namespace PridaLix
{
    partial class winConstomVar
    {
        private void dataGridView_CellMouseMove(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {


            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            int index = 0;

            index = e.ColumnIndex;
            int colNum = 0;
            colNum = e.RowIndex;
            if (index >= 0 && colNum >= 0)
            {
                string strTipText = "";
                Point ToPoint = this.PointToClient(System.Windows.Forms.Control.MousePosition);
                ToPoint.X = ToPoint.X + 12;
                string strCell = Convert.ToString(dataGridView[index, colNum].Value);

                if (strCell != "")
                {
                    if (index <= 3)
                    {
                        ConstomVar ConstomVarItem = new ConstomVar();
                        ConstomVarItem = m_AddConstomVarS.gGetConstomVarByName(strCell);//获取定义
                        if (ConstomVarItem != null)
                        {
                            strTipText = strCell + " : " + Misc.CertainVarCommentToEStr((TagID_Certain)(ConstomVarItem.m_dwVarID));
                            if (strTipText != strCurrTip)
                            {
                                this.strCurrTip = strTipText;
                                this.toolTip1.Show(strTipText, dataGridView, ToPoint, 3000);
                            }
                        }
                        else
                        {

                            if (strCell == "AuxVolt_?")
                            {
                                strTipText = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainfAuxVoltComment);
                                if (strTipText != strCurrTip)
                                {
                                    this.strCurrTip = strTipText;
                                    this.toolTip1.Show(strTipText, dataGridView, ToPoint, 3000);
                                }

                            }
                            else if (strCell == "AuxTemp_?")
                            {
                                strTipText = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainfAuxTempComment);
                                if (strTipText != strCurrTip)
                                {
                                    this.strCurrTip = strTipText;
                                    this.toolTip1.Show(strTipText, dataGridView, ToPoint, 3000);
                                }

                            }

                        }

                    }
                    else if (index == 4 || index == 5)
                    {
                        ConstomVar ConstomVarItem = new ConstomVar();
                        ConstomVarItem = m_AddConstomVarS.gGetConstomVarByName(strCell);//获取定义

                        if (ConstomVarItem != null)
                        {
                            strTipText = strCell + " : " + new string(ConstomVarItem.m_vcchExpStr);
                            if (strTipText != strCurrTip)
                            {
                                this.strCurrTip = strTipText;
                                this.toolTip1.Show(strTipText, dataGridView, ToPoint, 3000);
                            }
                        }
                    }
                    else if (index == 6 || index == 7)
                    {
                        MsgSubPackT MsgSubPackTItem = new MsgSubPackT();
                        MsgSubPackTItem = m_MsgPackAddS.gGetMsgSubPackTByName(strCell);
                        if (MsgSubPackTItem != null)
                        {
                            MsgSubPack MsgPackItem = new MsgSubPack();
                            MsgPackItem.ResverSubPackTToPack(MsgSubPackTItem, m_btsmbusdbcMode);
                            string strTemp = "(0x" + Convert.ToString((long)MsgPackItem.m_dwMsgID, 16).PadLeft(2, '0') + ")";
                            strTipText = strCell + strTemp;
                            if (strTipText != strCurrTip)
                            {
                                this.strCurrTip = strTipText;
                                this.toolTip1.Show(strTipText, dataGridView, ToPoint, 3000);
                            }
                        }

                    }

                }

            }
        }
        private void btnAbandon_Click(object sender, EventArgs e)
        {

            string strName = textBox_SetVarName.Text;

            if (strName != "")
            {
                ConstomVar ConstomVarItem = new ConstomVar();

                ConstomVarItem = m_AddConstomVarS.gGetConstomVarByName(strName);//获取定义
                if (ConstomVarItem != null)
                {
                    UpdateConstomVarInfo(ConstomVarItem);
                    this.btn_Save.BackColor = System.Drawing.SystemColors.Control;
                    this.btn_SaveConstomFun.BackColor = System.Drawing.SystemColors.Control;
                }
            }
        }

        private void btnFunAbandon_Click(object sender, EventArgs e)
        {
            string strName = itxtConstomFunName.Text;

            if (strName != "")
            {
                ConstomVar ConstomVarItem = new ConstomVar();

                ConstomVarItem = m_AddConstomVarS.gGetConstomVarByName(strName);//获取定义
                if (ConstomVarItem != null)
                {
                    UpdateConstomFunInfo(ConstomVarItem);
                    this.btn_Save.BackColor = System.Drawing.SystemColors.Control;
                    this.btn_SaveConstomFun.BackColor = System.Drawing.SystemColors.Control;
                }
            }

        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
