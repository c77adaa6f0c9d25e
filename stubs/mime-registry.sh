#!/usr/bin/env bash
# Stand-in for the Windows MIME database in HKEY_CLASSES_ROOT, which Program.GetMIMEType and
# Program.GetExtension read. Under Mono that hive is a folder of keys and is empty; this fills it
# from Debian's /etc/mime.types: ".ext" -> "Content Type", and
# "MIME\Database\Content Type\<type>" -> "Extension" (the type's first extension).
set -euo pipefail
root="${MONO_REGISTRY_PATH:-/etc/mono/registry}/ClassesRoot"
value() { # folder, value name, value
  mkdir -p "$1"
  printf '<values>\n<value name="%s"\ntype="string">%s</value>\n</values>\n' "$2" "$3" > "$1/values.xml"
}
grep -v '^#' /etc/mime.types | while read -r type exts; do
  [ -n "$exts" ] || continue
  type="${type,,}"
  for ext in $exts; do value "$root/.${ext,,}" "Content Type" "$type"; done
  first="${exts%% *}"
  value "$root/mime/database/content type/$type" "Extension" ".${first,,}"
done
