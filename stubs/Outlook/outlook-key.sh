#!/bin/sh
# Stand-in for an installed Outlook: writes or removes the App Paths key of OUTLOOK.EXE (value Path) that the launcher
# reads, in Mono's registry: HKLM is $MONO_REGISTRY_PATH/LocalMachine (default /etc/mono/registry, root only).
# usage: outlook-key.sh register [outlook folder] | remove
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows/currentversion/app paths/outlook.exe"
case "$1" in
register)
    dir=$(printf '%s' "${2:-C:\\Program Files\\Microsoft Office\\root\\Office16\\}" | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g')
    mkdir -p "$key" && printf '<values>\n<value name="Path"\ntype="string">%s</value>\n</values>\n' "$dir" > "$key/values.xml" ;;
remove)
    rm -rf "$key" ;;
*)
    echo "usage: $0 register [outlook folder] | remove" >&2; exit 2 ;;
esac
