#!/usr/bin/env bash
# Starts the built GaldaDex with Mono, under a virtual display when there is none. On this machine
# the network module search first gets pointed at it: nothing here may broadcast off the machine.
set -e
cd "$(dirname "$0")"
exe=$PWD/src/bin/Debug/net48/GaldaDex.exe
# Mono keeps user settings under a hash of the program's location.
config=~/.local/share/GaldaDex/GaldaDex.exe_Url_$(printf 'file://%s' "$exe" | sha1sum | cut -c1-40)/user.config
if [ ! -f "$config" ]; then
  mkdir -p "$(dirname "$config")"
  cat > "$config" <<'XML'
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="GaldaDex.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />
    </sectionGroup>
  </configSections>
  <userSettings><GaldaDex.Properties.Settings>
  <setting name="BroadcastAddress" serializeAs="String">
    <value></value>
  </setting>
</GaldaDex.Properties.Settings></userSettings>
</configuration>
XML
fi
perl -0pi -e 's#(name="BroadcastAddress" serializeAs="String">\s*<value>)[^<]*#${1}127.255.255.255#' "$config"
if [ -n "$DISPLAY" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
