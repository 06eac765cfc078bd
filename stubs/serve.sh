# Stand-in for the download server: zips stubs/SampleApp and serves it at http://127.0.0.1:8000/SampleApp.zip (Resources.resx's appurl).
cd "$(dirname "$0")" && d=$(mktemp -d) && python3 -m zipfile -c "$d/SampleApp.zip" SampleApp && exec python3 -m http.server 8000 --bind 127.0.0.1 --directory "$d"
