/*
 * Fetches store rewards and per-store promotions through systemdbEntities.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using WebApplication2.Models;

namespace WebApplication2.ServiceDB
{
    public class Service
    {
        systemdbEntities db = new systemdbEntities();

        public List<MerchantReward> getlistReward()
        {
            return db.MerchantRewards;
        }

        public List<dbPromotion> getListPromotion(string id)
        {
            // A non-numeric id makes Convert throw; rows map to dbPromotion, which has no IdSTORE
            // property, so that column is dropped.
            return db.Query<dbPromotion>("SELECT * FROM promotion WHERE IdSTORE = @id", new NpgsqlParameter("id", Convert.ToInt32(id)));
        }
    }
}
