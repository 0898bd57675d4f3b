/*
 * Runs one optimization job against a REST service and reports progress as text. On its first run,
 * the thread writes the route's curve elements to a temporary Excel workbook and uploads it
 * base64-encoded with SetTrailElements. On success it sends StartOptimization, then polls
 * StatusOptimization until the status reads "completed". Each step starts the next through async
 * void methods, and any failure or the final state only sets threadStopRequested, which ThreadRun
 * reports. Status texts are queued to the VM thread, so the callback runs there.
 */
using BradaTo.Controls;
using BradaTo.SDK;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace BradaTo.Framework
{
    public class TrimThread : Thread
    {
        public override string ThreadName { get; protected set; } = "TRIM Thread";

        #region Factory

        public class Factory
        {
            public static TrimThread Get(RoutePas route, UpdateStatusText updateStatusText)
            {
                var inst = new TrimThread();
                inst.route = route;
                inst.updateStatusText = updateStatusText;
                // The base address comes from the TRIM_BASE_ADDRESS environment variable when it
                // is set, otherwise from the built-in default; the client gets it together with
                // the user and password.
                string BaseAddress = System.Environment.GetEnvironmentVariable("TRIM_BASE_ADDRESS") ?? "https://trim-service.example/trim-api/";
                string User = "<trim-user>";
                string Password = "<trim-password>";
                inst.client = RestClient.Factory.Get(BaseAddress, User, Password);
                return inst;
            }
        }

        #endregion

        #region implementation

        protected override bool ThreadRun()
        {
            // threadStarted makes the chain start on the first call only; later calls just report
            // whether a stop was requested.
            if (!threadStarted)
            {
                threadStarted = true;
                InitAndStart();
            }
            // Returns true while the job runs and false after any failure or after completion.
            return !threadStopRequested;
        }

        private async void InitAndStart()
        {
            try
            {
                UpdateStatusInVMThread("Create Excel file");
                string tmpPath = Path.GetTempPath();
                // Each run uses the same fixed file name in the user's temp folder.
                string trimInputFilePath = Path.Combine(tmpPath, "trim_test.xlsx");
                CreateExcelFile(trimInputFilePath); 


                // The whole workbook is read back and sent as a base64 string in file_string.
                string excelBase64 = CreateBase64StringFromFile(trimInputFilePath);

                var request = REST_SetTrailElements.Factory.Get(new REST_SetTrailElements.Request { file_string =  excelBase64, name = "bla", description = null});



                JsonRestCallResult result;
                UpdateStatusInVMThread("send 'SetTrailElements'");
                // A null result, which TryCreateResult returns for any status other than 200, ends
                // the job.
                result = await client.TryRequest(request);
                if (result == null)
                {
                    Debugging.Note(this, "Invalid REST call");
                    threadStopRequested = true;
                    return;
                }
                if (result is REST_SetTrailElements.Result_OK)
                {
                    Debugging.Note(this, (result as REST_SetTrailElements.Result_OK).message);
                    // Only a Result_OK continues with StartOptimization; the other branches log
                    // and end the job.
                    Start(); // chain
                }
                else if (result is REST_SetTrailElements.Result_ValidationError)
                {
                    Debugging.Note(this, (result as REST_SetTrailElements.Result_ValidationError).msg);
                    threadStopRequested = true;
                }
                else
                {
                    Debugging.Note(this, result.StatusCode.ToString());
                    threadStopRequested = true;
                }
            }
            catch (System.Exception e)
            {
                // Catching here keeps exceptions from Excel, file access or the upload inside this
                // async void method; the job just ends.
                Debugging.Note(this, e.Message);
                threadStopRequested = true;
            }
        }

        private async void Start()
        {
            var request = REST_StartOptimization.Factory.Get(new REST_StartOptimization.Request());
            UpdateStatusInVMThread("Send StartOptimization");
            JsonRestCallResult result;
            result = await client.TryRequest(request);
            if (result == null)
            {
                Debugging.Note(this, "Invalid REST call");
                threadStopRequested = true;
                return;
            }
            if (result is REST_StartOptimization.Result_OK)
            {
                Debugging.Note(this, (result as REST_StartOptimization.Result_OK).message);
                UpdateStatusInVMThread("Optimization started...");
                // Polling starts only after the service has acknowledged the start.
                UpdateStatus();
            }
            else
            {
                Debugging.Note(this, result.StatusCode.ToString());
                threadStopRequested = true;
            }
        }

        private async void UpdateStatus()
        {
            var request = REST_StatusOptimization.Factory.Get();
            JsonRestCallResult result = await client.TryRequest(request);
            if (result == null)
            {
                Debugging.Note(this, "Invalid REST call");
                threadStopRequested = true;
                return;
            }
            if (result is REST_StatusOptimization.Result_OK)
            {
                string status = (result as REST_StatusOptimization.Result_OK).status;
                UpdateStatusInVMThread(status);
                // Each reply other than "completed" triggers the next request as soon as it
                // arrives. Each call awaits its own reply before chaining, so two requests are
                // never in flight at once.
                if (status != "completed")
                {
                    // chain
                    UpdateStatus();
                }
                else
                {
                    threadStopRequested = true;
                }
            }
            else
            {
                // On a non-OK result, the status code is shown to the user in place of a status.
                UpdateStatusInVMThread(result.StatusCode.ToString());
                threadStopRequested = true;
            }
        }

        private void UpdateStatusInVMThread(string statusText)
        {
            // The callback sets a bound view-model property, so it is queued to the VM thread
            // rather than run on this one.
            VMBase.VMThread.PushTask(() =>
            {
                updateStatusText.Invoke(statusText);
            });
        }

        private enum Column
        {
            /// <summary>
            /// Numbering from 1 matches Excel's 1-based column indices: ID is column 1, Axis 2,
            /// StartY 3, StartX 4, up to Next at 12.
            /// </summary>
            ID = 1,
            Axis,
            StartY,
            StartX, 
            StartAngle,
            StartStation,
            EndStation,
            StartCurvature,
            EndCurvature,
            ElementType,
            Previous,
            Next
        }

        private void CreateExcelFile(string excelFileLocation)
        {
            Debugging.Assert(this, route != null);
            // A hidden Excel instance with alerts turned off is created for each export and quit
            // at the end.
            var ExcelApp = new Microsoft.Office.Interop.Excel.Application();
            ExcelApp.Visible = false;
            ExcelApp.DisplayAlerts = false;
            _Workbook ExcelWorkBook = ExcelApp.Workbooks.Add();
            _Worksheet ExcelWorkSheet = (_Worksheet)ExcelWorkBook.ActiveSheet;
            ExcelWorkSheet.Name = "AchsElement";
            Range range = ExcelWorkSheet.Cells;

            // Row 1 holds the headers, each in the column its Column value gives; k stays 1
            // throughout this loop.
            int k = 1;
            foreach(var header in columnHeaders)
            {
                range[k, (int)header.Key] = header.Value;
            }


            Curve2D curve = route.GetAchse().GetCurve();
            // All element IDs are made first, so each row can name its successor before that
            // successor's row exists.
            var ids = new Dictionary<int, SDK.Guid>();
            for (int i = 0, ii = curve.GetNumElements(); i < ii; i++)
            {
                ids.Add(i, SDK.Guid.CreateNew());
            }

            var routeId = route.AsType_DomainObject().GetGuid();
            for (int i = 0, ii = curve.GetNumElements(); i < ii; i++)
            {
                // Data rows start at row 2. With three elements, rows 2, 3 and 4 are written;
                // element 0 has an empty Previous and element 2 an empty Next.
                ++k;
                range[k, Column.ID] = ids[i].AsUString();
                range[k, Column.Axis] = routeId.AsUString();
                // Parameters 0 and 1 evaluate the element at its start and at its end.
                double startParameter = 0;
                double endParameter = 1;
                RouteElement2D element = curve.GetElementAt(i);
                PointD2 p;
                element.EvaluateParameter(out p, startParameter);
                range[k, Column.StartX] = p.GetX();
                range[k, Column.StartY] = p.GetY();
                range[k, Column.StartAngle] = element.GetTangentAngleParameter(startParameter);
                double startStation = 0;
                double endStation = 0;
                // The station range of element i comes back through the two ref variables.
                curve.GetElementStationRangeAt(ref startStation, ref endStation, i);
                range[k, Column.StartStation] = startStation;
                range[k, Column.EndStation] = endStation;
                range[k, Column.StartCurvature] = element.GetCurvatureParameter(startParameter);
                range[k, Column.EndCurvature] = element.GetCurvatureParameter(endParameter);
                // An element type missing from elementTypes makes the dictionary throw
                // KeyNotFoundException, which InitAndStart catches.
                range[k, Column.ElementType] = elementTypes[element.GetElementType()];
                range[k, Column.Previous] = i > 0 ? ids[i - 1].AsUString() : string.Empty;
                range[k, Column.Next] = i < ii - 1 ? ids[i + 1].AsUString() : string.Empty;
            }


            // The missing arguments keep Excel's defaults; the workbook is saved at the given
            // path.
            ExcelWorkBook.SaveAs(excelFileLocation, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, 
                System.Type.Missing, XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            // Closing the workbook and calling Quit ends the hidden instance started above.
            ExcelWorkBook.Close(true, System.Type.Missing, System.Type.Missing);
            ExcelApp.Quit();
        }

        /// <summary>
        /// Header text written into row 1 for each column.
        /// </summary>
        private Dictionary<Column, string> columnHeaders = new Dictionary<Column, string>
        {
            {Column.ID, "ID" },
            {Column.Axis,  "Achse"},
            {Column.StartY, "StartY"},
            {Column.StartX, "StartX" },
            {Column.StartAngle, "StartRichtungsWinkel" },
            {Column.StartStation ,"StartStation"},
            {Column.EndStation , "EndStation" },
            {Column.StartCurvature, "StartKruemmung" },
            {Column.EndCurvature, "EndKruemmung" },
            {Column.ElementType ,"ElementTyp"},
            {Column.Previous, "Vorgänger" },
            {Column.Next ,"Nachfolger"},
        };

        /// <summary>
        /// Text written into the ElementTyp column for each supported element type.
        /// </summary>
        private Dictionary<AchseElementType, string> elementTypes = new Dictionary<AchseElementType, string>
        {
            {AchseElementType.Line,  "Gerade"},
            {AchseElementType.CircularArc, "Kreisbogen"},
            {AchseElementType.Clothoide, "Klothoide"},
            {AchseElementType.BlossCurve, "Bloss"},
            {AchseElementType.SchrammCurve, "Schramm" } 
        };


        private string CreateBase64StringFromFile(string filename)
        {
            byte[] bytes = File.ReadAllBytes(filename);
            return System.Convert.ToBase64String(bytes);
        }
        #endregion

        #region data member
        /// <summary>
        /// Set once by ThreadRun and never reset, so one instance runs the job only once.
        /// </summary>
        bool threadStarted = false;
        bool threadStopRequested = false;
        RoutePas route;
        RestClient client;
        UpdateStatusText updateStatusText;
        #endregion
    }
}
