/*
 * Members of ScheduleForm, SystemForm and UserAccountForm that the schedule, system and user work
 * fills in (their dialogs' contents, the duplicate, user, licence, notification, import and export
 * buttons, the alarm device scan, the account checks and captions), and ScheduleForm's
 * DisplayWindowAdd under the argument names it calls it with. They are here in the smallest form
 * that compiles; only DisplayWindowAdd does its work.
 */
namespace ValroZo
{
	using System;
	using System.Collections.Generic;
	using GarneNix;
}
