/*
 * Requests probability card data from the server, either synchronously or through FinishChecker
 * callbacks. Card files come in two formats. GetProbability uses the older endpoint only for file
 * ids that SaveProbabilityFileUUid has recorded in v1ProbabilityList from a card-list response;
 * any other id goes to the V2 endpoint. SaveProbabilityFileUUid must therefore process a card-list
 * result before GetProbability is called for older files, and the recorded ids last for the
 * lifetime of this instance.
 */
using BackEnd.Util;
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BackEnd.Game
{
    public class Probability
    {
        public BackendReturnObject GetProbabilityCardList()
        {
            string retUrl = Value.URLS.GET_PROBABILITY_CARD_V2;

            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            return ServerNetWork.GetInstance().GET(request);
        }

        public BackendReturnObject GetProbability(string CardFileUuid)
        {
            string retUrl;

            // Ids are matched by exact string comparison in a linear List.Contains, and the id is
            // appended directly to the base URL.
            if (v1ProbabilityList.Contains(CardFileUuid))
            {
                retUrl = Value.URLS.GET_PROBABILITY + CardFileUuid;
            }
            else
            {
                retUrl = Value.URLS.GET_PROBABILITY_V2 + CardFileUuid;
            }

            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            return ServerNetWork.GetInstance().GET(request);
        }

        public BackendReturnObject GetProbabilitys(int count, string CardFileID)
        {
            // count and CardFileID are passed to string.Format as arguments 0 and 1, in that
            // order.
            string retUrl = string.Format(Value.URLS.GET_PROBABILITYS_V2, count, CardFileID);

            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            return ServerNetWork.GetInstance().GET(request);
        }

        public void GetProbabilityCardList(FinishChecker.isCompleted isfinish)
        {

            string retUrl = Value.URLS.GET_PROBABILITY_CARD_V2;

            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };
            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;
            // Runs GET on a thread-pool thread; the result reaches isfinish through
            // FinishChecker.resultCheck2.
            del.BeginInvoke(request, ar => {

                FinishChecker.GetInstance().resultCheck2(ar, isfinish);

            }, null);
        }

        public void GetProbability(string CardFileUuid, FinishChecker.isCompleted isfinish)
        {
            string retUrl;

            if (v1ProbabilityList.Contains(CardFileUuid))
            {
                retUrl = Value.URLS.GET_PROBABILITY + CardFileUuid;
            }
            else
            {
                retUrl = Value.URLS.GET_PROBABILITY_V2 + CardFileUuid;
            }

            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;
            del.BeginInvoke(request, ar => {

                FinishChecker.GetInstance().resultCheck2(ar, isfinish);

            }, null);
        }

        public void GetProbabilitys(int count, string CardFileUuid, FinishChecker.isCompleted isfinish)
        {
            string retUrl = string.Format(Value.URLS.GET_PROBABILITYS_V2, count, CardFileUuid);

            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;
            del.BeginInvoke(request, ar => {

                FinishChecker.GetInstance().resultCheck2(ar, isfinish);

            }, null);
        }

        /// <summary>
        /// Scans each row of a card-list response and records which format each file id belongs to.
        /// A row counts as V1 when it has selectedProbabilityCardFile, and as V2 only when that key
        /// is absent and selectedProbabilityFileId is present.
        /// </summary>
        internal void SaveProbabilityFileUUid(BackendReturnObject bro)
        {
            
            // A failed response changes nothing, and previously recorded ids stay in place.
            if (bro.IsSuccess())
            {
                var rows = bro.GetReturnValuetoJSON()["rows"];
                new BackendReturnObject();
                JsonData v;
                string fileUUID = string.Empty;

                for (int i = 0; i < rows.Count; i++)
                {
                    v = rows[i];

                    //V1
                    if (v.Keys.Contains("selectedProbabilityCardFile"))
                    {
                        try
                        {
                            // The V1 id sits in nested typed attributes: the string under M, then
                            // uuid, then S.
                            fileUUID = v["selectedProbabilityCardFile"]["M"]["uuid"]["S"].ToString();
                            // Duplicates are skipped, so each id is stored once.
                            if (!v1ProbabilityList.Contains(fileUUID))
                            {
                                v1ProbabilityList.Add(fileUUID);
                            }

                        }
                        catch (Exception e)
                        {

                            // A row with an unexpected shape is logged and skipped, so one bad row
                            // does not stop the remaining rows.
                            Debug.Log(e);
                        }
                    }
                   
                    //V2
                    else if (v.Keys.Contains("selectedProbabilityFileId"))
                    {
                        try
                        {
                            // A V2 row whose id attribute holds a NULL key has no file and is
                            // skipped; otherwise the numeric N value is stored as a string.
                            if (!v["selectedProbabilityFileId"].Keys.Contains("NULL"))
                            {
                                fileUUID = v["selectedProbabilityFileId"]["N"].ToString();
                                if (!v2ProbabilityList.Contains(fileUUID))
                                {
                                    v2ProbabilityList.Add(fileUUID);
                                }
                            }

                        }
                        catch (Exception e)
                        {

                            Debug.Log(e);
                        }
                    }
                }
            }
            

        }

        /// <summary>
        /// Filled only by SaveProbabilityFileUUid and never cleared here, so ids accumulate across
        /// calls.
        /// </summary>
        private List<string> v1ProbabilityList = new List<string>();
        private List<string> v2ProbabilityList = new List<string>();
    }
}
