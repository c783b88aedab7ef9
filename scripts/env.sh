#!/bin/bash
# Sourced by the scripts: runs Mono under the stand-ins. WINDOWS_DRIVES must be set first.
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
export LD_PRELOAD="$ROOT/build/windrive.so"
export PATH="$ROOT/stubs/bin:$PATH"
# Windows logins ("Integrated Security=True") go through gss-ntlmssp with this user.
export NTLM_USER_FILE="$ROOT/build/ntlm_user"
echo "$(hostname | tr a-z A-Z):$(id -un):password" > "$NTLM_USER_FILE"
SQLSERVER_EXE="$ROOT/stubs/SqlServer/bin/Debug/net48/SqlServer.exe"
