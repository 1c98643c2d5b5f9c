#!/bin/sh
# Runs the content builder (the dotnet-mgcb tool of the manifest) with Debian's ffmpeg and
# ffprobe under the names that it looks for, mgcb-ffmpeg and mgcb-ffprobe.
tools=$(mktemp -d)
ln -s "$(command -v ffmpeg)" "$tools/mgcb-ffmpeg"
ln -s "$(command -v ffprobe)" "$tools/mgcb-ffprobe"
cd "$(dirname "$0")" && dotnet tool restore > /dev/null && PATH="$tools:$PATH" dotnet mgcb "$@"
status=$?
rm -rf "$tools"
exit $status
