/*
 * Wraps the post endpoints: sending an item from a table row to another user, listing posts,
 * receiving one user or admin post, receiving all admin posts, and deleting a post. Each operation
 * exists twice: once blocking, returning the BackendReturnObject from ServerNetWork, and once
 * taking a FinishChecker.isCompleted callback, running the same request through an OFO2 delegate's
 * BeginInvoke and calling resultCheck2 on completion. A post's inDate travels in the URL for
 * deletion and in a postInDate body field for receiving; the class keeps no state.
 */
using System;
using LitJson;
using UnityEngine;
using BackEnd.Util;
using BackEnd.Value;
using BackEnd.UrlManager;
using BackEnd.Enums;

namespace BackEnd.Social
{
    public class Post
    {
        /// <summary>
        /// Has no fields, so a new Post can be used at once and shared across calls.
        /// </summary>
        public Post()
        {
      
        }

        /// <summary>
        /// Copies PostItem fields into a POST body: receiverInDate, title, table, inDate (taken
        /// from RowInDate) and column are always added, while content is added only when non-empty,
        /// so a null or empty Content leaves the key out rather than sending "". item must not be
        /// null, as its properties are read directly.
        /// </summary>
        public BackendReturnObject SendPost(string ReceiverIndate, PostItem item)
        {
            string url = URLS.SEND_POST;
          
            Param param = new Param();
          
            param.Add("receiverInDate", ReceiverIndate);
            param.Add("title", item.Title);
            if (!string.IsNullOrEmpty(item.Content))
            {
                param.Add("content", item.Content);
            }
            param.Add("table", item.TableName);
            param.Add("inDate", item.RowInDate);
            param.Add("column", item.Column);

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };         
            return ServerNetWork.GetInstance().POST(argument);
        }
        
        /// <summary>
        /// A bare GET with no paging parameters.
        /// </summary>
        public BackendReturnObject GetPostList()
        {
            string url = URLS.GET_POST_LIST;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().GET(argument);
        }

        /// <summary>
        /// Sends the post's inDate as the postInDate body field of a PUT rather than in the URL;
        /// ReceiveAdminPostItem sends the same body to RECEIVE_POSTITEM_ADMIN.
        /// </summary>
        public BackendReturnObject ReceiveUserPostItem(string postIndate)
        {
            string url = URLS.RECEIVE_POSTITEM_USER;

            Param param = new Param();
            param.Add("postInDate", postIndate);

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().PUT(argument);
        }

        public BackendReturnObject ReceiveAdminPostItem(string postIndate)
        {
            string url = URLS.RECEIVE_POSTITEM_ADMIN;

            Param param = new Param();
            param.Add("postInDate", postIndate);

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };
            return ServerNetWork.GetInstance().PUT(argument);
        }

        /// <summary>
        /// Unlike the single-item forms, this uses GET with no body and no id.
        /// </summary>
        public BackendReturnObject ReceiveAdminPostAll()
        {
            string url = URLS.RECEIVE_ALL_ADMIN_POST;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,         
            };
            return ServerNetWork.GetInstance().GET(argument);
        }
                
        /// <summary>
        /// Appends the post's inDate to DELETE_POSTITEM, so here the id goes in the path.
        /// </summary>
        public BackendReturnObject DeleteUserPostItem(string postIndate)
        {
            string url = URLS.DELETE_POSTITEM + postIndate;
              
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().DELETE(argument);
        }

        /// <summary>
        /// Same body rules as the blocking SendPost, including content left out when empty; the
        /// POST then runs on a pool thread and the method returns at once.
        /// </summary>
        public void SendPost(string ReceiverIndate, PostItem item, BackEnd.Util.FinishChecker.isCompleted isCompleted)
        {
            string url = URLS.SEND_POST;

            Param param = new Param();

            param.Add("receiverInDate", ReceiverIndate);
            param.Add("title", item.Title);
            if (!string.IsNullOrEmpty(item.Content))
            {
                param.Add("content", item.Content);
            }
            param.Add("table", item.TableName);
            param.Add("inDate", item.RowInDate);
            param.Add("column", item.Column);

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };

            // Results reach isCompleted only through resultCheck2 in the AsyncCallback; an
            // exception during the POST does not reach this method's caller.
            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().POST);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isCompleted);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Bare GET run through the delegate pattern.
        /// </summary>
        public void GetPostList(BackEnd.Util.FinishChecker.isCompleted isCompleted)
        {
            string url =  URLS.GET_POST_LIST;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().GET);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isCompleted);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Puts postInDate in the PUT body, as in the blocking form.
        /// </summary>
        public void ReceiveUserPostItem(string postIndate, BackEnd.Util.FinishChecker.isCompleted isCompleted)
        {
            string url = URLS.RECEIVE_POSTITEM_USER;

            Param param = new Param();
            param.Add("postInDate", postIndate);

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().PUT);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isCompleted);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Same body as ReceiveUserPostItem, sent to the admin path.
        /// </summary>
        public void ReceiveAdminPostItem(string postIndate, BackEnd.Util.FinishChecker.isCompleted isCompleted)
        {
            string url = URLS.RECEIVE_POSTITEM_ADMIN;

            Param param = new Param();
            param.Add("postInDate", postIndate);

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().PUT);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isCompleted);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Still bound to GET, matching the blocking ReceiveAdminPostAll.
        /// </summary>
        public void ReceiveAdminPostAll(BackEnd.Util.FinishChecker.isCompleted isCompleted)
        {
            string url = URLS.RECEIVE_ALL_ADMIN_POST;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().GET);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isCompleted);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// The id stays in the URL, sent with DELETE.
        /// </summary>
        public void DeleteUserPostItem(string postIndate, BackEnd.Util.FinishChecker.isCompleted isCompleted)
        {
            string url = URLS.DELETE_POSTITEM + postIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().DELETE);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isCompleted);
            };
            del.BeginInvoke(argument, callback, null);
        }
    }
}
