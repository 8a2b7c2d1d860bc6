#!/bin/sh
# Help viewer for MONO_HELP_VIEWER: Mono passes "file://<path>.chm::/<topic>"; xchm opens a topic as "file:<path>.chm#xchm:/<topic>".
# The program lower-cases the path it passes; where that path does not exist, the help file beside this script is opened.
a=${1#file://}
f=${a%%::*}
[ -e "$f" ] || f="$(dirname "$0")/${f##*/}"
exec xchm "file:$f#xchm:${a#*::}"
