#!/usr/bin/env bash
# Remakes sbOriginalTrained.kum and sbOriginalFeature.kum from the sample mails in samples/ with the
# project's own training (SB_CTokenizer), as SBTrainingForm does: the first 250 characters of each
# body, upper-cased, legitimate mail as category 1 and spam as 0. Run after building the solution.
set -euo pipefail
cd "$(dirname "$0")"
bin=../bin/Debug/net48
work=$(mktemp -d)
export MONO_IOMAP=all
csharp -r:$bin/SymeTia.dll -r:$bin/SpamBlazer.dll -r:System.Windows.Forms.dll <<CS
using System.IO;
using Microsoft.Win32;
using SpamBlazer.PreProcessor;
using SpamBlazer.FeatureSelection;
Registry.CurrentUser.CreateSubKey(SB_CUtility.m_stStringEnvironment).SetValue(SB_CUtility.m_stStringAppData, "$work");
SB_CUtility.vCreateUserFiles();
var tokenizer = new SB_CTokenizer(2);
foreach (var pair in new[] { new { Folder = "samples/legitimate", Category = 1 }, new { Folder = "samples/spam", Category = 0 } }) {
    foreach (var file in Directory.GetFiles(pair.Folder, "*.txt")) {
        string text = File.ReadAllText(file).Replace("\r\n", "\n");
        string body = text.Substring(text.IndexOf("\n\n") + 2);
        body = body.Substring(0, System.Math.Min(body.Length, 250)).ToUpper();
        tokenizer.vBuildSymbolTable(ref body, pair.Category);
    }
}
tokenizer.vCalInfoGain();
tokenizer.vVectorize();
File.Copy(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringCurrentTrainedFile), "sbOriginalTrained.kum", true);
File.Copy(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringCurrentFeatureFile), "sbOriginalFeature.kum", true);
CS
rm -rf "$work"
