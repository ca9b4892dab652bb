/*
 * Lists the statuses a fee day can have, with Ukrainian display text in each Description
 * attribute; the explicit numbers, not the order of the lines, set each member's integer value.
 */
using System.ComponentModel;

namespace GGExplorer.Client.BusinessLogic
{
	internal enum EFeeDayStatus
	{
		[Description("ХЗ шоце")] SwitchOffTooShort = 6,
		
		//Вимкнено
		[Description("Вимкнено")] SwitchedOffApproved = 2,
		[Description("Вимкнено (не підтверджено)")] SwitchedOffNotApproved = 4,
		//Збій обладнання
		[Description("Збій обладнання")] FailedApproved = 3,
		[Description("Збій обладнання (не підтверджено)")]FailedNotApproved = 5,
		//Нормальний
		[Description("Нормальний")] NormalApproved = 0,
		[Description("Нормальний (не підтверджено)")] NormalNotApproved = 1,

		[Description("Не введено в експлуатацію")] NotCommissioned = 7,
	}
}
