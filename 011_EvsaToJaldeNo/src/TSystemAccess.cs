/*
 * Decides whether a user may enter a named area. The area's SystemAccess record is found by an OCL
 * query, and if there is none or its level is zero, entry is granted. Otherwise the staff member
 * from a password dialog must match the password and meet the level. The staff member who passed
 * is kept for StaffMember. AccessOK needs the eco space from the second constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Collections;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using Elrevia.Eco.Windows;
using Elrevia.Eco.Persistence.Multi;
using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
		[TUnitName("EvsaTo.JaldeNo.SystemAccess")]
		public class TSystemAccess : Component
		{
				internal Staff FStaffMember;
				protected internal IHireEcoSpace fEcoSpace;

				public TSystemAccess()
				{
				}

				public TSystemAccess(IHireEcoSpace aEcoSpace)
				{
						fEcoSpace = aEcoSpace;
				}

				[Browsable(false)]
				public IHireEcoSpace EcoSpace
				{
						get
						{
							return fEcoSpace;
						}
				}

				public Staff GetStaffMember()
				{
					if (FStaffMember != null)
						return FStaffMember;
					else
						return null;
				}

				public bool AccessOK(string AreaName, Form OwnerForm)
				{
					TPasswordDialog FPasswordDlg;
					Staff I;
					bool Result = false;
					// Cleared first so a refused or unrestricted check never leaves an earlier
					// staff member behind.
					FStaffMember = null;
					CoreClassesUnit.SystemAccess FSystemAccess;
					// Only the first matching record counts; none means the area is unrestricted.
					IElement FElement = EcoSpace.OclService.Evaluate("SystemAccess.AllInstances->select(Area = '" + AreaName + "')->first");
					if (FElement.AsObject == null)
						Result = true;
					else
					{
						FSystemAccess = FElement.AsObject as CoreClassesUnit.SystemAccess;
						if (FSystemAccess.AccessLevel == 0)
							Result = true;
						else
						{
							FPasswordDlg = new TPasswordDialog(EcoSpace);
							if (FPasswordDlg.ShowDialog(OwnerForm) == DialogResult.OK)
								{
									I = FPasswordDlg.StaffMember;
									if (I == null)
										uUtilities.GraniteErrorBox("Staffcode Not Found");
									else
										if (String.Compare(I.StaffPassword, FPasswordDlg.Password) != 0)
											uUtilities.GraniteErrorBox("Invalid Password");
										else
											if (I.AccessLevel < FSystemAccess.AccessLevel)
												uUtilities.GraniteErrorBox("You Do Not Have the Required Access Level");
											else
											{
												// Reached only when staff level is at least the
												// area's: level 2 passes an area at level 2 but
												// fails one at 3.
												FStaffMember = I;
												Result = true;
											}
								}
						}
					}
					return Result;
				}

				[Browsable(false)]
				public Staff StaffMember
				{
						get
						{
							return GetStaffMember();
						}
				}
		}
}
