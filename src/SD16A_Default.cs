/*
 * Writes a fixed set of default values to the selected machine, choosing some addresses and values
 * from the option flags of the selected machine type. The constructor reads the entry at
 * parent_form.m_sel_index from m_machine_type and keeps its m_op_flg in op. Writing then runs
 * w_range, w_misc, w_ev and w_ana, and w_screen only when bit 0x00010000 of op is set, in that
 * order. Each step returns true as soon as a Write_data call gives a nonzero result, which skips
 * every later write. w_range also updates display fields of w_infomation and saves them through
 * IniTypeWrite.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
   public class SD16A_Default : BaseSetForm

	{
        private m_infomation w_infomation;
		/// <summary>
		/// Option bit flags taken from the machine type entry at construction; bit 0x80000000 picks
		/// between the two value sets used by w_range, w_ev and w_ana.
		/// </summary>
		private uint op;
        private System.ComponentModel.IContainer components;
        public SD16A_Default(Priroza fm)
            : base(fm)
        {
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
            op = w_infomation.m_op_flg;
            ComExec(1, true);
         }
         /// <summary>
         /// A true result from any step returns at once, so no later group is written after a
         /// nonzero Write_data result.
         /// </summary>
         public override void Writing()
        {
            if (w_range())
            {
                return;
            }
            if (w_misc())
            {
                return;
            }
			if (w_ev())
			{
				return;
			}
			if (w_ana())
			{
				return;
			}
			if ((op & 0x00010000u) != 0)
			{
				if (w_screen())
				{
					return;
				}
			}
        }
		private bool w_ev()
		{
			// Returns false, so Writing carries on, unless bit 0x20000000 is set.
			if ((op & 0x20000000u) == 0)
			{
				return false;
			}
			if (Write_data(1280, 1, true, false, false, 1) != 0)
			{
				return true;
			}
			// Address 1281 gets 1200 when bit 0x80000000 is clear and 1000 when it is set.
			if ((op & 0x80000000u)==0)
			{
				if (Write_data(1281, 1200, true, false, false, 1) != 0)
				{
					return true;
				}
			}   
			else if (Write_data(1281, 1000, true, false, false, 1) != 0)
			{
				return true;
			}
			if (Write_data(1282, 20, true, false, false, 1) != 0)
			{
				return true;
			}
			if (Write_data(1283, 0, true, false, false, 1) != 0)
			{
				return true;
			}
			if (Write_data(1288, 2, true, false, false, 1) != 0)
			{
				return true;
			}
			if (Write_data(1289, 0, true, false, false, 1) != 0)
			{
				return true;
			}
			if (Write_data(1290, 20, true, false, false, 1) != 0)
			{
				return true;
			}
			if (Write_data(1291, 0, true, false, false, 1) != 0)
			{
				return true;
			}
			return false;
		}
		private bool w_ana()
		{
			// Runs if either bit 0x08000000 or 0x10000000 is set; for example op = 0x08000000
			// writes 1441 = 0 and 1442 = 1200, while 0x88000000 writes 1442 = 1000.
			if ((op & 0x18000000u) == 0)
			{
				return false;
			}
			if ((op & 0x80000000u) == 0)
			{
				if (Write_data(1441, 0, true, false, false, 1) != 0)
				{
					return true;
				}
				if (Write_data(1442, 1200, true, false, false, 1) != 0)
				{
					return true;
				}
			}
			else
			{
				if (Write_data(1441, 0, true, false, false, 1) != 0)
				{
					return true;
				}
				if (Write_data(1442, 1000, true, false, false, 1) != 0)
				{
					return true;
				}
			}
			return false;
		}
        private bool w_range()
        {
			// With bit 0x80000000 clear, 5 goes to 1797 and m_disp_rang is cleared; with it set,
			// 95 goes to 1797, m_disp_rang is set and 1800, 1801 and 1799 are written.
			if ((op & 0x80000000u) == 0)
			{
				if (Write_data(1797, 5, true, false, false, 1) != 0)
                {
                   return true;
                }
                // Waits 200 ms after the 1797 write before going on.
                Thread.Sleep(200);
                w_infomation.m_disp_rang = false;
				// The changed flag is stored into the selected entry and saved before the next
				// write, so it stays saved even if a later write ends this step early.
				parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
				parent_form.IniTypeWrite();
				if (Write_data(1796, 0, true, false, false, 1) != 0)
                {
                   return true;
                }
				w_infomation.m_disp_unit = 1;
				parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
				parent_form.IniTypeWrite();
				// m_disp_dp is set after the last write of each branch and saved by the shared
				// store at the end.
				w_infomation.m_disp_dp = 0;
            }
            else
            {
				if (Write_data(1797, 95, true, false, false, 1) != 0)
                {
                   return true;
                }
				Thread.Sleep(200);
				w_infomation.m_disp_rang = true;
				parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
				parent_form.IniTypeWrite();

				if (Write_data(1800, 0, true, false, false, 1) != 0)
				{
					return true;
				}
                if (Write_data(1801, 1000, true, false, false, 1) != 0)
                {
                   return true;
                }                
				if (Write_data(1799, 1, true, false, false, 1) != 0)
                {
                   return true;
                }
				w_infomation.m_disp_dp = 1;
            }
			parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;
			parent_form.IniTypeWrite();
            return false;
        }
        private bool w_misc()
        {
			if (Write_data(1793, 0, true, false, false, 1) != 0)
            {
               return true;
            }
			if (Write_data(1794, 0, true, false, false, 1) != 0)
            {
               return true;
            }
			if (Write_data(1553, 0, true, false, false, 1) != 0)
            {
               return true;
            }
            return false;
        }
        private bool w_screen()
        {
			if (Write_data(830, 0, true, false, false, 1) != 0)
            {
               return true;
            }
			if ((op & 0x00020000u) != 0)
            {
				if (Write_data(831, 0, true, false, false, 1) != 0)
                {
                   return true;
                }
            }
			if ((op & 0x20000000u) != 0)
			{
				if (Write_data(1275, 0, true, false, false, 1) != 0)
				{
					return true;
				}
			}
			// Needs both bits 0x20000000 and 0x00020000: op = 0x20030000 masks to 0x20020000, so
			// 1276 gets 1, while 0x20010000 masks to 0x20000000 and skips it.
			if ((op & 0x20020000u) == 0x20020000u)
			{
				if (Write_data(1276, 1, true, false, false, 1) != 0)
				{
					return true;
				}
			}
			if (Write_data(1457, 0, true, false, false, 1) != 0)
			{ 
				return true; 
			}
            return false;
        }
        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SD16A_Default));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SD16A_Default";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
    }
}
