/*
 * Exposes authorized GET endpoints under api/Server that read rewards, stores with active
 * promotions, promotions by id, and account matches, using the entity context or the Service
 * object. Every action sends its result by throwing an HttpResponseException that carries the
 * response, so the status and body the client gets come from that response rather than from the
 * declared return type. Each catch filter lets those responses pass through and turns any other
 * exception into a 400 with a generic message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.UI;
using WebApplication2.Models;
using WebApplication2.ServiceDB;
using System.Security.Claims;

namespace WebApplication2.Controllers
{
    [RoutePrefix("api/Server")]
    public class ServerAPIController : ApiController
    {
        /// <summary>
        /// Web API creates a controller per request, so each request gets its own context and
        /// Service instance.
        /// </summary>
        systemdbEntities db = new systemdbEntities();

        Service Service = new Service();


        /// <summary>
        /// get danh sách reward
        /// </summary>
        [Authorize]
        [HttpGet()]
        [Route("getReward")]
        public ICollection<MerchantReward> getReward()
        {
            List<MerchantReward> listMerchantRewards = new List<MerchantReward>();
            try
            {
                listMerchantRewards = Service.getlistReward();
                // Success is reported as 201 with the list as the body.
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.Created, listMerchantRewards));

            }
            catch (Exception e) when (!(e is HttpResponseException))
            {
                // The when filter excludes HttpResponseException, so the 201 thrown in the try
                // reaches the client instead of being replaced by this 400.
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.BadRequest, "An error occurred while processing the request."));
            }

        }


        /// <summary>
        /// get thông tin login
        /// </summary>
        [Authorize]
        [HttpGet()]
        [Route("getLogin")]
        public bool getLogin(string UserName, string PassWord)
        {
            // Both fields are compared in the database query, and only the number of matching rows
            // is used afterwards.
            var check = db.accounts.Where(e => e.UserName == UserName && e.Password == PassWord).Select(e => new
            {
                name = e.UserName,
                pass = e.Password,
            }).ToList();
            // No matching account yields 400 with "Invalid database"; one or more matches yield
            // 201 with true.
            if (check.Count == 0)
            {
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.BadRequest, "Invalid database"));
            }
            else {
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.Created, true));
            }
        }

        [Authorize]
        [HttpGet()]
        [Route("getListStore")]
        public List<listStoreClient> getStore()
        {
            List<listStoreClient> listStores = new List<listStoreClient>();
            try
            {
                 // The inner join gives one row per store and active promotion, so a store with
                 // two active promotions appears twice and a store with none is left out.
                 var check = (from e in db.stores
                        join k in db.promotions on e.Id equals k.IdSTORE
                        where k.Status == true
                        select new
                        {
                            img=e.Avatar,
                            physicaladdress=e.PhysicAddress,
                            mapaddress=e.MapAddress,
                            name=e.Name,
                            id=e.Id,
                            promotion=k.Description,
                            daystart = k.DateBegin,
                            dayend = k.DateEnd

                        }).ToList();
                // Each row is copied into a listStoreClient; if either promotion date is null the
                // cast throws, and the catch below answers 400.
                for (int i = 0; i < check.Count(); i++) {
                    listStoreClient storeClient = new listStoreClient();
                    storeClient.img = check[i].img;
                    storeClient.MapAddress = check[i].mapaddress;
                    storeClient.PhysicalAddress = check[i].physicaladdress;
                    storeClient.dayend =(DateTime) check[i].dayend;
                    storeClient.daystart = (DateTime)check[i].daystart;
                    storeClient.id = check[i].id;
                    storeClient.Name = check[i].name;
                    storeClient.promotion = check[i].promotion;
                    listStores.Add(storeClient);

                }

                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.Created, listStores));

            }
            catch (Exception e) when (!(e is HttpResponseException))
            {
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.BadRequest, "An error occurred while processing the request."));
            }

        }

        /// <summary>
        /// get list promotion
        /// </summary>
        [Authorize]
        [HttpGet()]
        [Route("getListPromotion")]
        public List<dbPromotion> getListPromotion(string id)
        {
            try
            {
                // The lookup for the given id is done by Service, and its result becomes the 201
                // body.
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.Created, Service.getListPromotion(id)));

            }
            catch (Exception e) when (!(e is HttpResponseException))
            {
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.BadRequest, "An error occurred while processing the request."));
            }

        }
        /// <summary>
        /// testLogin
        /// </summary>
        [Authorize]
        [HttpGet()]
        [Route("getLoginClient")]
        public bool getLoginClient(string UserName, string PassWord)
        {
            try
            {
                var check = db.accounts.Where(e => e.UserName == UserName && e.Password == PassWord).Select(e => new
                {
                    name = e.UserName,
                    pass = e.Password,
                }).ToList();
                // Unlike getLogin, a missing account here answers 201 with false, so a failed
                // match and a successful one differ only in the body.
                if (check.Count == 0)
                {
                    throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.Created, false));
                }
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.Created, true));
            }
            catch (Exception e) when (!(e is HttpResponseException))
            {
                // Reached only for exceptions other than HttpResponseException, such as a failed
                // database query.
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.BadRequest, "An error occurred while processing the request."));
            }

        }
    }
}
