#!/bin/bash
# A try behind the expiry check: sets GlobalVar as an administrator login does (or, with a staff
# number and power string, as a staff login does), syncs the account from the stand-in server and
# opens the main window. Usage: tests/try.sh PHONE [STAFFNUMBER POWER]
cd "$(dirname "$0")/../bin"
export MONO_IOMAP=all MONO_PATH=$PWD
csharp -r:InventoryWinPro.exe -r:./System.Windows.Forms.DataVisualization.dll -r:System.Windows.Forms -r:System.Configuration -e "
InventoryLib.GlobalVar.weburl_server = System.Configuration.ConfigurationManager.OpenExeConfiguration(\"InventoryWinPro.exe\").AppSettings.Settings[\"server\"].Value;
InventoryLib.GlobalVar._current_phone = \"$1\";
InventoryLib.GlobalVar._staff_phone = \"${2:-$1}\";
InventoryLib.GlobalVar._login_administrator = \"$2\" == \"\";
InventoryLib.GlobalVar._staff_name = \"$2\";
InventoryLib.GlobalVar._power.putPower(\"$3\");
if (InventoryLib.GlobalFunc.syncServerDataOnce()) new InventoryWinPro.BackstageForm().ShowDialog(); else System.Console.WriteLine(\"sync failed\");"
