#!/usr/bin/env bash
# Stand-in for the installation of the host key-remapping tool, which this editor expects to
# have happened: it creates the registry values that tool's installer leaves behind.
#   HKCU Software\aldatec\nodoka  currentPath = the tool's folder   (read by FormSetting)
#   HKLM Software\aldatec\nodoka  layout      = keyboard layout     (read by commandWizard, GuiEdit)
# Usage: bash stubs/registry.sh [folder (default: current folder)] [layout (default: 109)]
# Under Mono, HKCU lives in $HOME/.mono/registry and HKLM in $MONO_REGISTRY_PATH when set.
set -eu
folder=$(cd "${1:-.}" && pwd)
layout=${2:-109}
csharp -e "
Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\aldatec\nodoka\").SetValue(\"currentPath\", @\"$folder\");
Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"Software\aldatec\nodoka\").SetValue(\"layout\", \"$layout\");
"
