/*
 * Groups the adapter items sent together in one deployment.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 一次下发的转换器列表
    /// </summary>
    public class AdapterDeploy
    {
        /// <summary>
        /// Starts empty; callers add one item per adapter.
        /// </summary>
        public List<AdapterDeployItem> ListDeployItem = new List<AdapterDeployItem>();
    }
}
