#!/usr/bin/env python3
"""Generate the C# protobuf code that the first commit lacks.

usage: python3 proto/generate.py <protoc-path> <proto-dir> <src-dir> <out-dir>

Runs protoc --csharp_out on every .proto in <proto-dir>, renames the output to the
first commit's names (namespaces and *Reflection classes; base64 lines untouched),
drops every top-level class/enum that <src-dir> already declares in those namespaces
(this includes the seven Reflection classes src holds), and writes the rest to
<out-dir>. Files are only rewritten when their content changes; stale .cs files in
<out-dir> are removed.
"""
import os
import re
import shutil
import stat
import subprocess
import sys
import tempfile

NAMESPACES = {
    "StellarBets.Internal.Proto.Stellar": "ZalmeNo.Internal.Proto.Cylarel",
    "StellarApps.Internal.Proto.Stellar": "SolreTec.Internal.Proto.Cylarel",
}
TARGETS = set(NAMESPACES.values())

BASE64_LINE = re.compile(r'^\s*"[A-Za-z0-9+/=]*"(,|\)\);)?\s*$')
RENAMES = [(re.compile(re.escape(k)), v) for k, v in NAMESPACES.items()]
RENAMES.append((re.compile(r"\bStellar(\w*Reflection)\b"), r"Cylarel\1"))

# comments, strings and char literals are blanked before the brace scan of src files
NOISE = re.compile(r'//[^\n]*|/\*.*?\*/|@"(?:[^"]|"")*"|"(?:[^"\\\n]|\\.)*"|\'(?:[^\'\\\n]|\\.)*\'', re.S)
TOKEN = re.compile(r"\bnamespace\s+([\w.]+)\s*([{;])|\b(class|enum|struct|interface|record)\s+([A-Za-z_]\w*)|[{}]")
TOP_DECL = re.compile(r"^  (?:public|internal)\b[^(]*?\b(?:class|enum)\s+(\w+)")


def src_types(src_dir, skip):
    """Names of types declared directly in the target namespaces anywhere under src_dir
    (build output: bin/, obj/ and the out-dir itself, is not scanned)."""
    names = set()
    for root, dirs, files in os.walk(src_dir):
        dirs[:] = sorted(d for d in dirs if d not in ("bin", "obj")
                         and os.path.realpath(os.path.join(root, d)) != skip)
        for fn in files:
            if not fn.endswith(".cs"):
                continue
            with open(os.path.join(root, fn), encoding="utf-8-sig", errors="replace") as f:
                text = f.read()
            if "Internal.Proto.Cylarel" not in text:
                continue
            text = NOISE.sub(" ", text)
            stack = []      # one entry per open brace: namespace name or None
            filens = None   # file-scoped namespace
            for m in TOKEN.finditer(text):
                if m.group(1):
                    if m.group(2) == "{":
                        stack.append(m.group(1))
                    else:
                        filens = m.group(1)
                elif m.group(3):
                    parts = [filens] if filens else []
                    if not stack or stack[-1] is not None:
                        parts += [s for s in stack if s]
                        if ".".join(parts) in TARGETS:
                            names.add(m.group(4))
                elif m.group(0) == "{":
                    stack.append(None)
                elif stack:
                    stack.pop()
    return names


def rename(line):
    if "Stellar" not in line or BASE64_LINE.match(line):
        return line
    for rx, rep in RENAMES:
        line = rx.sub(rep, line)
    return line


def strip(text, drop):
    """Remove top-level (2-space indented) class/enum blocks whose name is in drop."""
    out, pending, block, name, kept = [], [], None, None, 0
    for line in text.split("\n"):
        if block is not None:
            block.append(line)
            if line == "  }":
                if name not in drop:
                    out.extend(block)
                    kept += 1
                block = None
            continue
        if line.startswith("  ///") or line.startswith("  ["):
            pending.append(line)
            continue
        m = TOP_DECL.match(line)
        if m:
            block, name, pending = pending + [line], m.group(1), []
            continue
        out.extend(pending)
        pending = []
        out.append(line)
    assert block is None, "unterminated block"
    return "\n".join(out), kept


def write_if_changed(path, data):
    try:
        with open(path, encoding="utf-8") as f:
            if f.read() == data:
                return False
    except FileNotFoundError:
        pass
    with open(path, "w", encoding="utf-8", newline="\n") as f:
        f.write(data)
    return True


def main(argv):
    if len(argv) != 5:
        sys.exit(__doc__.strip().splitlines()[2])
    protoc, proto_dir, src_dir, out_dir = argv[1:]
    out_real = os.path.realpath(out_dir)
    for d in (src_dir, proto_dir):
        r = os.path.realpath(d)
        if r == out_real or r.startswith(out_real + os.sep):
            sys.exit(f"generate.py: out-dir must not be (or contain) {d}")
    if not os.access(protoc, os.X_OK):
        try:  # NuGet unpacks the tools with mode 0744
            os.chmod(protoc, os.stat(protoc).st_mode | stat.S_IXUSR | stat.S_IXGRP | stat.S_IXOTH)
        except OSError:
            pass
    protos = sorted(f for f in os.listdir(proto_dir) if f.endswith(".proto"))
    tmp = tempfile.mkdtemp(prefix="protogen-")
    try:
        r = subprocess.run([protoc, "-I", proto_dir, "--csharp_out=" + tmp] + protos,
                           capture_output=True, text=True)
        if r.returncode:
            sys.exit(f"protoc failed ({r.returncode}):\n{r.stderr}")
        drop = src_types(src_dir, out_real)
        outputs = {}
        for fn in sorted(os.listdir(tmp)):
            with open(os.path.join(tmp, fn), encoding="utf-8-sig") as f:
                text = "\n".join(rename(l) for l in f.read().split("\n"))
            text, kept = strip(text, drop)
            if kept:
                outputs[re.sub(r"^Stellar", "Cylarel", fn)] = text
    finally:
        shutil.rmtree(tmp, ignore_errors=True)
    os.makedirs(out_dir, exist_ok=True)
    for fn in sorted(os.listdir(out_dir)):
        p = os.path.join(out_dir, fn)
        if fn.endswith(".cs") and fn not in outputs and os.path.isfile(p):
            os.remove(p)
    changed = [fn for fn, data in sorted(outputs.items())
               if write_if_changed(os.path.join(out_dir, fn), data)]
    print(f"generate.py: {len(outputs)} files in {out_dir}, {len(changed)} written, "
          f"{len(drop)} src types skipped")


if __name__ == "__main__":
    main(sys.argv)
