/*
 * Runs the ffmpeg executable as a hidden child process, to read a video's stream details and to
 * cut and rescale a segment into a new file. grabInfo parses ffmpeg's stderr text into public
 * fields on the shared instance: the stream descriptions, the duration and the frame size.
 * getDurationInSeconds then reads the parsed duration. convert starts a conversion and leaves the
 * running process in ffConvertProcess for the caller to watch. The executable is found in an
 * ffmpeg folder beside the assembly.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace YoutubeSplitter
{
    class ffmpeg
    {
        public String videoInfo = "";
        public String audioInfo = "";
        public String durationStr = "";
        public DateTime duration;
        public int videoWidth = 0, videoHeight = 0;

        public static ffmpeg instance = new ffmpeg();
        public Process ffConvertProcess;

        String get_FFMPEG_EXE()
        {
            Assembly executer = Assembly.GetExecutingAssembly();
            // A bin\Debug or bin\Release segment is removed first, e.g. C:\proj\bin\Debug\app.exe
            // becomes C:\proj\app.exe, giving C:\proj/ffmpeg/ffmpeg.exe.
            String removedDebugPath = executer.Location.Replace("\\bin\\Debug", "").Replace("\\bin\\Release", "");
            return  Path.GetDirectoryName(removedDebugPath) + "/ffmpeg/ffmpeg.exe";
        }

        Process create_new_FFMPEG_process()
        {
            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            // Both output streams are redirected so grabInfo can read ffmpeg's report from stderr;
            // no shell or window is used.
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.FileName = get_FFMPEG_EXE();

            return process;
        }

        public int getDurationInSeconds()
        {
            // Only the hour, minute and second parts count, so 01:02:03.50 gives 3723 and the
            // fraction is dropped.
            return duration.Second + duration.Minute * 60 + duration.Hour * 3600;
        }

        /// <summary>
        /// Returns a user message for the first known ffmpeg failure text found in the output, or
        /// null when none match; only the missing-file check ignores case.
        /// </summary>
        public String checkForErrors(String output)
        {
            if(output.Contains("Error while opening file") || output.Contains("Invalid data found when processing input")) {
                return "Internal Error, while opening the file.\nMay be the file is corrupted or format is not supported.";
            }
            if(output.IndexOf("no such file or directory", StringComparison.OrdinalIgnoreCase) >= 0) {
                return "No such file or directory.";
            }
            if (output.Contains("I/O error occurred"))
            {
                return "I/O error occurred.\nUsually that means that input file is truncated and/or corrupted.\nPlease also double check whether your input file format is supported.\n";
            }

            return null;
        }

        public bool grabInfo(String filename)
        {
            Process myProcess = this.create_new_FFMPEG_process();
            myProcess.StartInfo.Arguments = "-i \"" + filename + "\"";

            try {
                // A Win32Exception here means the executable could not be started, e.g. when it is
                // not at the computed path.
                myProcess.Start();
            } catch(Win32Exception) {
                return false;
            }
            // With only -i given, ffmpeg writes its stream report to stderr; ReadToEnd returns
            // once that stream closes.
            String output = myProcess.StandardError.ReadToEnd();
            String error = checkForErrors(output);
            if (error != null)
            {
                myProcess.Close();
                MessageBox.Show(error, "Internal Engine Error");
                return false;
            }

            // LastIndexOf gives -1 for a missing label, so a missing "Audio: " yields 6, which the
            // audio check below treats as no audio stream.
            int pos1 = output.LastIndexOf("Video: ") + 7;
            int pos2 = output.LastIndexOf("Audio: ") + 7;
            int pos3 = output.LastIndexOf("Duration: ") + 10;
            videoInfo = output.Substring(pos1, output.IndexOf('\n', pos1) - pos1);
            // A video without an audio stream has no "Audio: " line, and its audio info is left empty.
            audioInfo = pos2 < 7 ? "" : output.Substring(pos2, output.IndexOf('\n', pos2) - pos2);
            durationStr = output.Substring(pos3, output.IndexOf(',', pos3) - pos3);

            String[] videoInfoCols = videoInfo.Split(",".ToCharArray());

            // The third comma-separated column holds the frame size, e.g. " 640x360 [SAR 1:1]":
            // the width is read from index 1 up to the x (640), and the height from after the x to
            // the next space (360).
            int xpos = videoInfoCols[2].IndexOf('x');
            videoWidth = int.Parse(videoInfoCols[2].Substring(1, xpos - 1));
            int spacepos = videoInfoCols[2].IndexOf(' ', xpos);
            if (spacepos == -1)
            {
                videoHeight = int.Parse(videoInfoCols[2].Substring(xpos+1));
            }
            else
            {
                videoHeight = int.Parse(videoInfoCols[2].Substring(xpos+1, spacepos - xpos));
            }

            // durationStr looks like 00:01:30.50 and is parsed as a time of day.
            duration = DateTime.Parse(durationStr);

            myProcess.WaitForExit();
            myProcess.Close();
            
            return true;
        }

        /// <summary>
        /// Cuts length from startTime, scales to newWidth by newHeight and overwrites destination
        /// (-y); it returns true once ffmpeg has started, not when conversion ends.
        /// </summary>
        public bool convert(String filename, String destination, String startTime, String length, int newWidth, int newHeight)
        {
            ffConvertProcess = create_new_FFMPEG_process();

            String widescreenStr = "";

            ffConvertProcess.StartInfo.Arguments =
                "-i \"" + filename + "\"" +
                " -ss " + startTime +
                " -t " + length +
                " -s " + newWidth + "x" + newHeight +
                widescreenStr +
                " -y \"" + destination + "\"";
            Console.WriteLine("Args : " + ffConvertProcess.StartInfo.Arguments);
            try
            {
                ffConvertProcess.Start();
                return true;
            }
            catch (Win32Exception exp)
            {
                Console.WriteLine("Win32 Exception : " + exp.Message);
                return false;
            }
        }
    }
}
