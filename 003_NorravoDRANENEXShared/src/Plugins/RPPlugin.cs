using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Entities;
using System.ComponentModel;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Shared.Utils.BackgroundTasks;

namespace Norravo.DRANENEX.Shared.Plugins
{
    /// <summary>
    /// A plugin that implements the RP (Reporting Plugin) interface.
    /// </summary>
    public class RPPlugin : IRPPlugin
    {
        private List<IGeneralACService> observedAcServices;
        private PoolManager poolManager;
        private readonly string poolName = "CommunicationPool";
        private object observedAcServicesLock = new object();

        public RPPlugin()
        {
            observedAcServices = new List<IGeneralACService>();
        }

        public void Initialize(PoolManager poolManager)
        {
            this.poolManager = poolManager;
            this.poolManager.CreatePoolIfNotExists(poolName, 50);
        }

        private void acManager_NotificationReceive2(ProtoNotificationType notification)
        {
        }

        private ProtoMessage RPGetDeviceTree(ACManager acCommunicator, RPEntityType rootBoundary, RPEntityType leafsBoundary)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetEntitiesTopology);
            ProtoRPEntityTopologyDefinitionType ttd = new ProtoRPEntityTopologyDefinitionType();
            ttd.fromEntityTypeId = rootBoundary.Id;
            ttd.fromEntityTypeIdSpecified = true;
            ttd.toEntityTypeId = leafsBoundary.Id;
            message.requests[0].reportingSettings.topologyDefinition = ttd;

            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPGetMeasures(ACManager acCommunicator)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetMeasures);
            // Nothing else to be set for a RPGetMeasures request
            return acCommunicator.InvokeRequest2(message);
        }
        
        private ProtoMessage RPGetActiveMeasures(ACManager acCommunicator)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetActiveMeasures);
            // Nothing else to be set for a RPGetActiveMeasures request
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPGetActiveMeasure(ACManager acCommunicator, int id)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetActiveMeasure);
            ProtoRPActiveMeasureType activeMeasure = new ProtoRPActiveMeasureType();
            activeMeasure.id = id;
            message.requests[0].reportingSettings.activeMeasure = activeMeasure;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPAddActiveMeasure(ACManager acCommunicator, RPActiveMeasure newMeasure)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPAddActiveMeasure);
            ProtoRPActiveMeasureType activeMeasure = new ProtoRPActiveMeasureType();
            activeMeasure.id = newMeasure.Id;
            activeMeasure.name = newMeasure.Name;
            activeMeasure.interval = newMeasure.Interval;
            activeMeasure.intervalSpecified = true;
            activeMeasure.measureId = newMeasure.Measure.Id;
            activeMeasure.measureIdSpecified = true;
            activeMeasure.isActive = newMeasure.IsActive;
            activeMeasure.isActiveSpecified = true;
            activeMeasure.startDate = newMeasure.StartDate;
            activeMeasure.startDateSpecified = true;
            if (newMeasure.EndDate == null)
            {
                activeMeasure.endDateSpecified = false;
            }
            else
            {
                activeMeasure.endDate = newMeasure.EndDate.Value;
                activeMeasure.endDateSpecified = true;
            }
            message.requests[0].reportingSettings.activeMeasure = activeMeasure;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPEditActiveMeasure(ACManager acCommunicator, RPActiveMeasure measure)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPEditActiveMeasure);
            ProtoRPActiveMeasureType activeMeasure = new ProtoRPActiveMeasureType();
            activeMeasure.id = measure.Id;
            activeMeasure.name = measure.Name;
            activeMeasure.interval = measure.Interval;
            activeMeasure.intervalSpecified = true;
            activeMeasure.measureId = measure.Measure.Id;
            activeMeasure.measureIdSpecified = true;
            activeMeasure.isActive = measure.IsActive;
            activeMeasure.isActiveSpecified = true;
            activeMeasure.startDate = measure.StartDate;
            activeMeasure.startDateSpecified = true;
            if (measure.EndDate == null)
            {
                activeMeasure.endDateSpecified = false;
            }
            else
            {
                activeMeasure.endDate = measure.EndDate.Value;
                activeMeasure.endDateSpecified = true;
            }
            message.requests[0].reportingSettings.activeMeasure = activeMeasure;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPDeleteActiveMeasure(ACManager acCommunicator, int id)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPDeleteActiveMeasure);
            ProtoRPActiveMeasureType activeMeasure = new ProtoRPActiveMeasureType();
            activeMeasure.id = id;
            message.requests[0].reportingSettings.activeMeasure = activeMeasure;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPGetActiveMeasureEntities(ACManager acCommunicator, int id)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetActiveMeasureEntities);
            ProtoRPActiveMeasureType activeMeasure = new ProtoRPActiveMeasureType();
            activeMeasure.id = id;
            message.requests[0].reportingSettings.activeMeasure = activeMeasure;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPEditActiveMeasureEntities(ACManager acCommunicator, RPActiveMeasure measure)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPEditActiveMeasureEntities);
            List<long> ids = new List<long>();
            foreach (long id in measure.Devices)
            {
                ids.Add(id);
            }
            message.requests[0].reportingSettings.entityList = ids.ToArray();
            ProtoRPActiveMeasureType activeMeasure = new ProtoRPActiveMeasureType();
            activeMeasure.id = measure.Id;
            message.requests[0].reportingSettings.activeMeasure = activeMeasure;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPGetFilterVersions(ACManager acCommunicator)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetFilterVersions);
            // Nothing else to be set for a RPGetFilterVersions request
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPGetGrouperVersions(ACManager acCommunicator)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetGrouperVersions);
            // Nothing else to be set for a RPGetGrouperVersions request
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPGetChartData(ACManager acCommunicator, RPPredefinedReport predRep, RPMeasure measure, ProtoRPGrouperType grouperX, ProtoRPGrouperType grouperY, List<ProtoRPFilterType> filters)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetReportData);
            message.requests[0].reportingSettings.predefinedReports = new ProtoRPPredefinedReportType[1];
            message.requests[0].reportingSettings.predefinedReports[0] = new ProtoRPPredefinedReportType();
            message.requests[0].reportingSettings.predefinedReports[0].guid = predRep.Id;
            message.requests[0].reportingSettings.measure = new ProtoRPMeasureType();
            message.requests[0].reportingSettings.measure.id = measure.Id;
            List<ProtoRPGrouperType> groupers = new List<ProtoRPGrouperType>();
            if (grouperX != null)
            {
                groupers.Add(grouperX);
            }
            if (grouperY != null)
            {
                groupers.Add(grouperY);
            }
            if (groupers.Count < 1)
            {
                throw(new ArgumentNullException("grouperX and grouperY can not both be nulls"));
            }
            message.requests[0].reportingSettings.dataGroupers = new ProtoRPGrouperType[groupers.Count];
            for (int i = 0; i < groupers.Count; i++)
            {
                message.requests[0].reportingSettings.dataGroupers[i] = groupers[i];
            }
            if ((filters != null) && (filters.Count > 0))
            {
                message.requests[0].reportingSettings.dataFilters = new ProtoRPFilterType[filters.Count];
                for (int i = 0; i < filters.Count; i++)
                {
                    message.requests[0].reportingSettings.dataFilters[i] = filters[i];
                }
            }
            return message;
        }

        private ProtoMessage RPGetPredefinedReports(ACManager acCommunicator)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetPredefinedReports);
            // Nothing else to be set for a RPGetPredefinedReports request
            return acCommunicator.InvokeRequest2(message);
        }
        
        private ProtoMessage RPAddPredefinedReport(ACManager acCommunicator, RPReportGroup group, string name, string description, RPReportChartView defaultView, 
            RPMeasure measure, ProtoRPGrouperType grouperX, ProtoRPGrouperType grouperY, List<ProtoRPFilterType> filters)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPAddPredefinedReport);
            ProtoRPPredefinedReportType predefinedReport = new ProtoRPPredefinedReportType();
            predefinedReport.measureId = measure.Id;
            predefinedReport.measureIdSpecified = true;
            predefinedReport.name = name;
            predefinedReport.description = description;
            switch (defaultView)
            {
                case RPReportChartView.BarChart:
                    predefinedReport.defaultView = ProtoRPPredefinedReportTypeDefaultView.barChart;
                    break;
                case RPReportChartView.Table:
                    predefinedReport.defaultView = ProtoRPPredefinedReportTypeDefaultView.table;
                    break;
                case RPReportChartView.CrossTable:
                    predefinedReport.defaultView = ProtoRPPredefinedReportTypeDefaultView.crossTable;
                    break;
                case RPReportChartView.PieChart:
                    predefinedReport.defaultView = ProtoRPPredefinedReportTypeDefaultView.pieChart;
                    break;
            }
            predefinedReport.defaultViewSpecified = true;
            List<ProtoRPGrouperType> groupers = new List<ProtoRPGrouperType>();
            if (grouperX != null)
            {
                groupers.Add(grouperX);
            }
            if (grouperY != null)
            {
                groupers.Add(grouperY);
            }
            if (groupers.Count < 1)
            {
                throw (new ArgumentNullException("grouperX and grouperY can not both be nulls"));
            }
            predefinedReport.dataGroupers = new ProtoRPGrouperType[groupers.Count];
            for (int i = 0; i < groupers.Count; i++)
            {
                predefinedReport.dataGroupers[i] = groupers[i];
            }
            if ((filters != null) && (filters.Count > 0))
            {
                predefinedReport.dataFilters = new ProtoRPFilterType[filters.Count];
                for (int i = 0; i < filters.Count; i++)
                {
                    predefinedReport.dataFilters[i] = filters[i];
                }
            }
            message.requests[0].reportingSettings = new ProtoRPSettingsType();
            message.requests[0].reportingSettings.report = predefinedReport;
            // Add the full group guid
            message.requests[0].reportingSettings.groupSettings = new ProtoRPReportGroupSettingsType();
            message.requests[0].reportingSettings.groupSettings.guid = group.Settings.Guid;
            return acCommunicator.InvokeRequest2(message);
        }

        /// <summary>
        /// Sets the values of the specified report in the RP.
        /// Result if any in the given report are ignored!!! If you need to update the results too, you 
        /// should call first this method and than StartGetChartData().
        /// </summary>
        /// <param name="acCommunicator">The AC used for communication</param>
        /// <param name="predRep">The report to be Edited.</param>
        /// <returns>The message holding the response of the operation.</returns>
        private ProtoMessage RPEditPredefinedReport(ACManager acCommunicator, RPPredefinedReport predRep)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPEditPredefinedReport);
            ProtoRPPredefinedReportType predefinedReport = new ProtoRPPredefinedReportType();
            predefinedReport.measureId = predRep.Measure.Id;
            predefinedReport.measureIdSpecified = true;
            predefinedReport.name = predRep.Name;
            predefinedReport.description = predRep.Description;
            switch (predRep.DefaultView)
            {
                case RPReportChartView.BarChart:
                    predefinedReport.defaultView = ProtoRPPredefinedReportTypeDefaultView.barChart;
                    break;
                case RPReportChartView.Table:
                    predefinedReport.defaultView = ProtoRPPredefinedReportTypeDefaultView.table;
                    break;
                case RPReportChartView.CrossTable:
                    predefinedReport.defaultView = ProtoRPPredefinedReportTypeDefaultView.crossTable;
                    break;
                case RPReportChartView.PieChart:
                    predefinedReport.defaultView = ProtoRPPredefinedReportTypeDefaultView.pieChart;
                    break;
            }
            predefinedReport.defaultViewSpecified = true;

            List<ProtoRPGrouperType> groupers = new List<ProtoRPGrouperType>();
            if (predRep.GrouperX != null)
            {
                groupers.Add(predRep.GrouperX);
            }
            if (predRep.GrouperY != null)
            {
                groupers.Add(predRep.GrouperY);
            }
            if (groupers.Count < 1)
            {
                throw (new ArgumentNullException("grouperX and grouperY can not both be nulls"));
            }
            predefinedReport.dataGroupers = groupers.ToArray();
            
            if ((predRep.Filters != null) && (predRep.Filters.Count > 0))
            {
                predefinedReport.dataFilters = predRep.Filters.ToArray();
            }
            message.requests[0].reportingSettings = new ProtoRPSettingsType();
            message.requests[0].reportingSettings.report = predefinedReport;
            // Guid is kept separately from all others because asn1 is not able to try and decode
            // nonlike predefined reports (grouperA can be null, grouperB or so)
            // therefore this is necessary as the server-side has to know what report the user really wants to edit
            message.requests[0].itemGuid = predRep.Id;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPDeletePredefinedReport(ACManager acCommunicator, string id)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPDeletePredefinedReport);
            // Add the report guid
            message.requests[0].reportingSettings = new ProtoRPSettingsType();
            message.requests[0].reportingSettings.report = new ProtoRPPredefinedReportType();
            message.requests[0].reportingSettings.report.guid = id;
            // No need to set and other fields for RPDeletePredefinedReport
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPGetHistoricalReports(ACManager acCommunicator, string predefinedReportId)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetHistoricalReports);
            ProtoRPPredefinedReportType predefinedReport = new ProtoRPPredefinedReportType();
            predefinedReport.guid = predefinedReportId;
            message.requests[0].reportingSettings.report = predefinedReport;
            return message;
        }

        private ProtoMessage RPDeleteHistoricalReport(ACManager acCommunicator, int id)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPDeleteHistoricalReport);
            ProtoRPHistoricalReportDataType historicalReport = new ProtoRPHistoricalReportDataType();
            historicalReport.id = id;
            message.requests[0].reportingSettings = new ProtoRPSettingsType();
            message.requests[0].reportingSettings.historicalReportsData = new ProtoRPHistoricalReportDataType[1];
            message.requests[0].reportingSettings.historicalReportsData[0] = historicalReport;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPDeleteHistoricalReports(ACManager acCommunicator, string predefinedReportId)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPDeleteHistoricalReports);
            ProtoRPPredefinedReportType predefinedReport = new ProtoRPPredefinedReportType();
            predefinedReport.guid = predefinedReportId;
            message.requests[0].reportingSettings = new ProtoRPSettingsType();
            message.requests[0].reportingSettings.report = predefinedReport;
            return acCommunicator.InvokeRequest2(message);
        }

        private ProtoMessage RPGetHistoricalReport(ACManager acCommunicator, int id)
        {
            ProtoMessage message = acCommunicator.CreateRequestMessage2(RequestAction.RPGetHistoricalReport);
            ProtoRPHistoricalReportDataType historicalReport = new ProtoRPHistoricalReportDataType();
            historicalReport.id = id;
            message.requests[0].reportingSettings.historicalReportsData = new ProtoRPHistoricalReportDataType[1];
            message.requests[0].reportingSettings.historicalReportsData[0] = historicalReport;
            return message;
        }

        public ErrorCode GetDeviceTree(Reporting reporting, RPEntityType rootBoundary, RPEntityType leafsBoundary)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPGetDeviceTree(reporting.AcService.ACCommunicator, rootBoundary, leafsBoundary);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPGetEntitiesTopology, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    List<RPEntity> devTree = new List<RPEntity>();
                    foreach (ProtoRPEntityType protoType in response.reportingSettings.entities)
                    {
                        devTree.Add(new RPEntity(protoType));
                    }
                    reporting.SetDeviceTree(rootBoundary.Id, leafsBoundary.Id, devTree);
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPGetEntitiesTopology, requestId);
            }
        }

        public ErrorCode RefreshMeasures(Reporting reporting)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPGetMeasures(reporting.AcService.ACCommunicator);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPGetMeasures, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    // Assign the measures
                    reporting.Measures = new List<RPMeasure>(response.reportingSettings.measures.Select(
                        m => new RPMeasure(m)));
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPGetMeasures, requestId);
            }
        }
        
        public ErrorCode RefreshActiveMeasures(Reporting reporting)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPGetActiveMeasures(reporting.AcService.ACCommunicator);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPGetActiveMeasures, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    // Assign the measures
                    reporting.ActiveMeasures = new List<RPActiveMeasure>(response.reportingSettings.activeMeasures.Select(
                        m => new RPActiveMeasure(m)));
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPGetActiveMeasures, requestId);
            }
        }

        public ErrorCode GetActiveMeasure(Reporting reporting, int id)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPGetActiveMeasure(reporting.AcService.ACCommunicator, id);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPGetActiveMeasure, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    reporting.AddOrUpdateActiveMeasure(new RPActiveMeasure(response.reportingSettings.activeMeasure));
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPGetActiveMeasure, requestId);
            }
        }

        public ErrorCode AddNewMeasure(Reporting reporting, RPActiveMeasure newMeasure)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPAddActiveMeasure(reporting.AcService.ACCommunicator, newMeasure);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPAddActiveMeasure, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    newMeasure.Id = response.reportingSettings.activeMeasure.id;
                    ErrorCode error = EditActiveMeasureEntities(reporting, newMeasure);
                    if (error == ErrorCode.NoError)
                    {
                        reporting.AddOrUpdateActiveMeasure(newMeasure);
                    }
                    else
                    {
                        return error;
                    }
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPAddActiveMeasure, requestId);
            }
        }

        public ErrorCode DeleteActiveMeasure(Reporting reporting, int id)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPDeleteActiveMeasure(reporting.AcService.ACCommunicator, id);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPDeleteActiveMeasure, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    reporting.DeleteActiveMeasure(id);
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPDeleteActiveMeasure, requestId);
            }
        }

        public ErrorCode EditActiveMeasure(Reporting reporting, RPActiveMeasure measure)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPEditActiveMeasure(reporting.AcService.ACCommunicator, measure);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPEditActiveMeasure, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    ErrorCode error = EditActiveMeasureEntities(reporting, measure);
                    if (error == ErrorCode.NoError)
                    {
                        reporting.AddOrUpdateActiveMeasure(measure);
                    }
                    else
                    {
                        return error;
                    }
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPEditActiveMeasure, requestId);
            }
        }

        public ErrorCode RefreshActiveMeasureEntities(Reporting reporting, RPActiveMeasure measure)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPGetActiveMeasureEntities(reporting.AcService.ACCommunicator, measure.Id);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPGetActiveMeasureEntities, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    // Assign the measures
                    measure.Devices = new List<long>(response.reportingSettings.entityList);
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPGetActiveMeasureEntities, requestId);
            }
        }

        public ErrorCode EditActiveMeasureEntities(Reporting reporting, RPActiveMeasure measure)
        {
			// If the list of devices have not been set (no entities for this device class specified)
			// do not edit this from the server side
			if (measure.DevicesSet == false)
			{
				return ErrorCode.NoError;
			}
			
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPEditActiveMeasureEntities(reporting.AcService.ACCommunicator, measure);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPEditActiveMeasureEntities, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPEditActiveMeasureEntities, requestId);
            }
        }

        public ErrorCode RefreshFilterAndGrouperVersions(Reporting reporting)
        {
            RequestIdType requestIdFilter = RequestIdType.NullValue;
            RequestIdType requestIdGrouper = RequestIdType.NullValue;
            try
            {
                ProtoMessage requestFilters = RPGetFilterVersions(reporting.AcService.ACCommunicator);
                requestIdFilter = new RequestIdType(requestFilters.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPGetFilterVersions, requestIdFilter);
                ProtoResponseType responseFilters = GetFirstResponse(requestFilters);

                ProtoMessage requestGroupers = RPGetGrouperVersions(reporting.AcService.ACCommunicator);
                requestIdGrouper = new RequestIdType(requestGroupers.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPGetGrouperVersions, requestIdGrouper);
                ProtoResponseType responseGroupers = GetFirstResponse(requestGroupers);

                if ((responseFilters != null) && (responseGroupers != null))
                {
                    if ((responseFilters.Error == ErrorCode.NoError) && (responseGroupers.Error == ErrorCode.NoError))
                    {
                        reporting.SetSupportedFilterVersions(responseFilters.reportingSettings.entityList);
                        reporting.SetSupportedGrouperVersions(responseGroupers.reportingSettings.entityList);
                    }
                    if (responseFilters.Error != ErrorCode.NoError)
                    {
                        return responseFilters.Error;
                    }
                    else if (responseGroupers.Error != ErrorCode.NoError)
                    {
                        return responseGroupers.Error;
                    }
                    else
                    {
                        return ErrorCode.NoError;
                    }
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPGetFilterVersions, requestIdFilter);
                reporting.FireOperationFinishedEvent(RequestAction.RPGetGrouperVersions, requestIdGrouper);
            }
        }

        /// <summary>
        /// It is thread safe but according to what it does only one instance of this method
        /// should be executed at any time. Otherwise it will return error
        /// states.
        /// </summary>
        public ErrorCode StartGetChartData(Reporting reporting, RPPredefinedReport report, int grprXid, string grouperXname, int grprYid, string grouperYname)
        {
            if (ExistsReportOperation(report, RequestAction.RPGetReportData))
            {
                return ErrorCode.OperationInProgress;
            }

            if ((grouperXname == null) && (grouperYname != null))
            {
                // Though X grouper is the main one.
                grouperXname = grouperYname;
                grouperYname = null;
            }

            ProtoMessage request = RPGetChartData(reporting.AcService.ACCommunicator, report, report.Measure, 
                report.GrouperX, report.GrouperY, report.Filters);
            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType reqId)
            {
                // Will execute in another thread, started by long task manager. 
                // It will set RPChartResults to the predefined report.The delegate
                // se attached from task to predefined report task id
                EndGetChartData(reporting, requestId, report, grprXid, grouperXname, grprYid, grouperYname);
            }, report);

            report.FireOperationStartedEvent(RequestAction.RPGetReportData, requestId);

            report.UpdateGetChartDataStarted();

            poolManager.EnqueueTask(poolName, new PluginBackgroundTask(delegate()
            {
                request = reporting.AcService.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse(request);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Everything is OK
                    }
                    else
                    {
                        // Remove the task
                        LongTaskManager.Instance.EndTask(requestId);
                    }
                }
                else
                {
                    LongTaskManager.Instance.EndTask(requestId);
                }
            }));

            return ErrorCode.OperationStarted;
        }

        private ErrorCode EndGetChartData(Reporting reporting, RequestIdType requestId, RPPredefinedReport report, int grprXid, string grouperXname, int grprYid, string grouperYname)
        {
            ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);
            ErrorCode status = ErrorCode.InvalidResponse;
            try
            {
                if (response != null)
                {
                    ProtoRPGrouperType grouperType = null;
                    if ((response.Error == ErrorCode.NoError) || (response.Error == ErrorCode.EmptyDataSetReturned))
                    {
                        if (response.reportingResults != null)
                        {
                            // Check if the values set we have recieved it ok. i.e. we have values in the cube and
                            // the count of those cells corresponds to count(Xs) * count(Ys).
                            if (response.reportingResults.ValuesCount != (response.reportingResults.XLablesCount * response.reportingResults.YLablesCount))
                            {
                                return ErrorCode.InvalidResponse;
                            }

                            // The extra data sets that we have got is in the correct format.
                            if (response.reportingResults.xLabelsExtraData != null)
                            {
                                foreach (ProtoRPExtraDataSetType extSet in response.reportingResults.xLabelsExtraData)
                                {
                                    if (extSet.Count != response.reportingResults.XLablesCount)
                                    {
                                        status = ErrorCode.InvalidResponse;
                                        return status;
                                    }
                                }
                            }

                            if (response.reportingResults.yLabelsExtraData != null)
                            {
                                foreach (ProtoRPExtraDataSetType extSet in response.reportingResults.yLabelsExtraData)
                                {
                                    if (extSet.Count != response.reportingResults.YLablesCount)
                                    {
                                        status = ErrorCode.InvalidResponse;
                                        return status;
                                    }
                                }
                            }

                            if (response.reportingResults.valuesExtraData != null)
                            {
                                foreach (ProtoRPExtraDataSetType extSet in response.reportingResults.valuesExtraData)
                                {
                                    if (extSet.Count != response.reportingResults.ValuesCount)
                                    {
                                        status = ErrorCode.InvalidResponse;
                                        return status;
                                    }
                                }
                            }
                        }

                        // Get the values with their right measures. Usually a real measure is from the RPMeasure object.
                        // But if one of groupers (any, if many) is time grouper (of any level) then we have to get the time 
                        // measure from it.
                        RPMeasureUnitType measureUnit = report.Measure.Unit;
                        bool hasPercentInIt = false;
                        if (report.GrouperX != null)
                        {
                            if (report.GrouperX.timeOptions != null)
                            {
                                grouperType = report.GrouperX;
                            }
                            else if ((report.GrouperX.generalOptions != null) && (report.GrouperX.generalOptions.operation == ProtoRPGeneralGrouperTypeOperation.percent))
                            {
                                measureUnit = RPMeasureUnitType.NoUnit;
                                hasPercentInIt = true;
                            }
                        }
                        if (report.GrouperY != null)
                        {
                            if (report.GrouperY.timeOptions != null)
                            {
                                grouperType = report.GrouperY;
                            }
                            else if ((report.GrouperY.generalOptions != null) && (report.GrouperY.generalOptions.operation == ProtoRPGeneralGrouperTypeOperation.percent))
                            {
                                measureUnit = RPMeasureUnitType.NoUnit;
                                hasPercentInIt = true;
                            }
                        }

                        if (response.Error == ErrorCode.EmptyDataSetReturned)
                        {
                            report.Results = null;
                        }
                        else
                        {
                            report.Results = new RPChartResults(response.reportingResults, measureUnit, grouperType, report.Measure,
                                grprXid, grouperXname, grprYid, grouperYname, report.DataOrder, report.SortOrder, hasPercentInIt);
                        }
                    }

                    status = response.Error;
                    return status;
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                StartRefreshHistoricalReports(report, false);
                report.UpdateGetChartDataFinished(status);
                report.FireOperationFinishedEvent(RequestAction.RPGetReportData, requestId);
            }
        }

        public ErrorCode RefreshPredefinedReports(Reporting reporting)
        {
            // The reports name their measures by id: the measures come first.
            if (!reporting.MeasuresInitialized)
            {
                ErrorCode error = RefreshMeasures(reporting);
                if (error != ErrorCode.NoError)
                {
                    return error;
                }
            }

            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPGetPredefinedReports(reporting.AcService.ACCommunicator);
                requestId = new RequestIdType(request.requests[0].id);
                reporting.FireOperationStartedEvent(RequestAction.RPGetPredefinedReports, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    reporting.ReportsTree.MergeReports(response.reportingSettings.reports);
                    return ErrorCode.NoError;
                }
                return response.Error;
            }
            finally
            {
                reporting.FireOperationFinishedEvent(RequestAction.RPGetPredefinedReports, requestId);
            }
        }

        public ErrorCode AddPredefinedReport(RPReportGroup group, RPPredefinedReport predRep)
        {
            if ((predRep == null) || (group == null) || (group.Reporting == null) || (group.Settings == null))
            {
                throw (new ArgumentNullException());
            }

            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPAddPredefinedReport(group.Reporting.AcService.ACCommunicator, group, predRep.Name, predRep.Description, predRep.DefaultView,
                    predRep.Measure, predRep.GrouperX, predRep.GrouperY, predRep.Filters);
                requestId = new RequestIdType(request.requests[0].id);
                group.Reporting.FireOperationStartedEvent(RequestAction.RPAddPredefinedReport, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    predRep.Id = response.reportingSettings.report.guid;
                    group.AddReport(predRep, true);
                    return ErrorCode.NoError;
                }
                return response.Error;
            }
            finally
            {
                group.Reporting.FireOperationFinishedEvent(RequestAction.RPAddPredefinedReport, requestId);
            }
        }

        public ErrorCode EditPredefinedReport(RPPredefinedReport predRep, bool clearCurrentResults)
        {
            if ((predRep == null) || (predRep.Reporting == null))
            {
                throw (new ArgumentNullException());
            }

            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPEditPredefinedReport(predRep.Reporting.AcService.ACCommunicator, predRep);
                requestId = new RequestIdType(request.requests[0].id);
                predRep.Reporting.FireOperationStartedEvent(RequestAction.RPEditPredefinedReport, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    if (clearCurrentResults)
                    {
                        predRep.Results = null;
                    }
                    // To be updated, if the reference to predRep is not the same. This will happen if the user of Plugin interface decides to execute 
                    // this method directly and not the Reporting.UpdatePredefinedReport() wrapper.
                    RPPredefinedReport innerReport = predRep.Reporting.ReportsTree.FindReport(predRep.Id);
                    if (innerReport != null)
                    {
                        innerReport.Update(predRep);
                    }
                    return ErrorCode.NoError;
                }
                return response.Error;
            }
            finally
            {
                predRep.Reporting.FireOperationFinishedEvent(RequestAction.RPEditPredefinedReport, requestId);
            }
        }

        public ErrorCode DeletePredefinedReport(RPPredefinedReport predRep)
        {
            if ((predRep == null) || (predRep.Reporting == null) || (predRep.Group == null))
            {
                throw (new ArgumentNullException());
            }

            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPDeletePredefinedReport(predRep.Reporting.AcService.ACCommunicator, predRep.Id);
                requestId = new RequestIdType(request.requests[0].id);
                predRep.Reporting.FireOperationStartedEvent(RequestAction.RPDeletePredefinedReport, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    predRep.Group.DeleteReportLocally(predRep, true);
                    return ErrorCode.NoError;
                }
                return response.Error;
            }
            finally
            {
                predRep.Reporting.FireOperationFinishedEvent(RequestAction.RPDeletePredefinedReport, requestId);
            }
        }

        /// <summary>
        /// It is thread safe but according to what it does only one instance of this method
        /// should be executed at any time at one reporting. Otherwise it will return error
        /// states.
        /// </summary>
        public ErrorCode StartRefreshHistoricalReports(RPPredefinedReport predRep, bool preselectLatestHistoricalReport)
        {
            if (ExistsReportOperation(predRep, RequestAction.RPGetHistoricalReports))
            {
                return ErrorCode.OperationInProgress;
            }

            ProtoMessage request = RPGetHistoricalReports(predRep.Reporting.AcService.ACCommunicator, predRep.Id);
            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType reqId)
             {
                 // Will execute in another thread, started by long task manager. 
                 // It will set the historical reports to the predefined report.
                 EndRefreshHistoricalReports(requestId, predRep, preselectLatestHistoricalReport);
             }, predRep);

            predRep.FireOperationStartedEvent(RequestAction.RPGetHistoricalReports, requestId);

            predRep.UpdateGetHistoricalReportsStarted();

            poolManager.EnqueueTask(poolName, new PluginBackgroundTask(delegate()
            {
                request = predRep.Reporting.AcService.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse(request);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Everything is OK
                    }
                    else
                    {
                        // Remove the task
                        LongTaskManager.Instance.EndTask(requestId);
                    }
                }
                else
                {
                    LongTaskManager.Instance.EndTask(requestId);
                }
            }));
            return ErrorCode.OperationStarted;
        }

        /// <summary>
        /// The function that excutes the finalizing job of stating to refresh historical reports. If and only if delegate request has been completed with success, the
        /// function will download the new historical reports and will update them in the given predefined report.
        /// Whether historical report will be preselected after that depends on the second boolean paramter. The chart data of a historical report
        /// is not requested here; it is requested separately through StartGetHistoricalReport().
        /// </summary>
        /// <param name="requestId">The request information destructure.</param>
        public ErrorCode EndRefreshHistoricalReports(RequestIdType requestId, RPPredefinedReport predRep, bool preselectLatestHistoricalReport)
        {
            ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);
            ErrorCode status = ErrorCode.InvalidResponse;
            try
            {
                if (response != null)
                {
                    if ((response.Error == ErrorCode.NoError) || (response.Error == ErrorCode.EmptyDataSetReturned))
                    {
                        List<RPHistoricalReport> hrs = new List<RPHistoricalReport>();
                        if (response.reportingSettings.historicalReportsData != null)
                        {
                            hrs.AddRange(response.reportingSettings.historicalReportsData.Select(
                                hr => new RPHistoricalReport(hr)));
                        }
                        RPHistoricalReportSorter comparer = new RPHistoricalReportSorter();
                        comparer.sortOrder = System.Windows.Forms.SortOrder.Descending;
                        hrs.Sort(comparer);
                        predRep.HistoricalReports = hrs;
                    }

                    status = response.Error;
                    return response.Error;
                }
                else
                {
                    status = ErrorCode.InvalidResponse;
                    return status;
                }
            }
            finally
            {
                predRep.UpdateGetHistoricalReportsFinished(status, preselectLatestHistoricalReport);
                predRep.FireOperationFinishedEvent(RequestAction.RPGetHistoricalReports, requestId);
            }
        }

        public ErrorCode DeleteHistoricalReport(RPPredefinedReport predRep, int historicalReportId)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPDeleteHistoricalReport(predRep.Reporting.AcService.ACCommunicator, historicalReportId);
                requestId = new RequestIdType(request.requests[0].id);
                predRep.Reporting.FireOperationStartedEvent(RequestAction.RPDeleteHistoricalReport, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    predRep.DeleteHistoricalReport(historicalReportId);
                    return ErrorCode.NoError;
                }
                return response.Error;
            }
            finally
            {
                predRep.Reporting.FireOperationFinishedEvent(RequestAction.RPDeleteHistoricalReport, requestId);
            }
        }

        public ErrorCode DeleteHistoricalReports(RPPredefinedReport predRep)
        {
            RequestIdType requestId = RequestIdType.NullValue;
            try
            {
                ProtoMessage request = RPDeleteHistoricalReports(predRep.Reporting.AcService.ACCommunicator, predRep.Id);
                requestId = new RequestIdType(request.requests[0].id);
                predRep.Reporting.FireOperationStartedEvent(RequestAction.RPDeleteHistoricalReports, requestId);
                ProtoResponseType response = GetFirstResponse(request);
                if (response == null)
                {
                    return ErrorCode.InvalidResponse;
                }
                else if (response.Error == ErrorCode.NoError)
                {
                    predRep.DeleteHistoricalReports();
                    return ErrorCode.NoError;
                }
                return response.Error;
            }
            finally
            {
                predRep.Reporting.FireOperationFinishedEvent(RequestAction.RPDeleteHistoricalReports, requestId);
            }
        }

        /// <summary>
        /// It is thread safe but according to what it does only one instance of this method
        /// should be executed at any time. Otherwise it will return error
        /// states.
        /// </summary>
        public ErrorCode StartGetHistoricalReport(RPPredefinedReport predRep, RPHistoricalReport histRep, int grprXid, string grouperXname, int grprYid, string grouperYname)
        {
            if (ExistsHistoricalReportOperation(histRep, RequestAction.RPGetHistoricalReport))
            {
                return ErrorCode.OperationInProgress;
            }

            ProtoMessage request = RPGetHistoricalReport(predRep.Reporting.AcService.ACCommunicator, histRep.Id);
            RequestIdType requestId = new RequestIdType(request.requests[0].id);

            LongTaskManager.Instance.StartTask(requestId, delegate(RequestIdType reqId)
            {
                // Will execute in another thread, started by long task manager. 
                // It will set RPChartResults to the historical report.
                EndGetHistoricalReport(requestId, predRep, histRep, grprXid, grouperXname, grprYid, grouperYname);
            }, predRep);

            histRep.FireOperationStartedEvent(RequestAction.RPGetHistoricalReport, requestId);

            histRep.UpdateGetHistoricalDataStarted();

            poolManager.EnqueueTask(poolName, new PluginBackgroundTask(delegate()
            {
                request = predRep.Reporting.AcService.ACCommunicator.InvokeRequest2(request);
                ProtoResponseType response = GetFirstResponse(request);
                if (response != null)
                {
                    if (response.Error == ErrorCode.OperationStarted)
                    {
                        // Everything is OK
                    }
                    else
                    {
                        // Remove the task
                        LongTaskManager.Instance.EndTask(requestId);
                    }
                }
                else
                {
                    LongTaskManager.Instance.EndTask(requestId);
                }
            }));
            return ErrorCode.OperationStarted;
        }

        private ErrorCode EndGetHistoricalReport(RequestIdType requestId, RPPredefinedReport report, RPHistoricalReport histRep, int grprXid, string grouperXname, int grprYid, string grouperYname)
        {
            ProtoResponseType response = LongTaskManager.Instance.GetResponse2(requestId);
            ErrorCode status = ErrorCode.InvalidResponse;
            try
            {
                if (response != null)
                {
                    ProtoRPGrouperType grouperType = null;
                    if ((response.Error == ErrorCode.NoError) || (response.Error == ErrorCode.EmptyDataSetReturned))
                    {
                        if (response.reportingResults != null)
                        {
                            // Check if the values set we have recieved it ok. i.e. we have values in the cube and
                            // the count of those cells corresponds to count(Xs) * count(Ys).
                            if (response.reportingResults.ValuesCount != (response.reportingResults.XLablesCount * response.reportingResults.YLablesCount))
                            {
                                return ErrorCode.InvalidResponse;
                            }

                            // The extra data sets that we have got is in the correct format.
                            if (response.reportingResults.xLabelsExtraData != null)
                            {
                                foreach (ProtoRPExtraDataSetType extSet in response.reportingResults.xLabelsExtraData)
                                {
                                    if (extSet.Count != response.reportingResults.XLablesCount)
                                    {
                                        status = ErrorCode.InvalidResponse;
                                        return status;
                                    }
                                }
                            }

                            if (response.reportingResults.yLabelsExtraData != null)
                            {
                                foreach (ProtoRPExtraDataSetType extSet in response.reportingResults.yLabelsExtraData)
                                {
                                    if (extSet.Count != response.reportingResults.YLablesCount)
                                    {
                                        status = ErrorCode.InvalidResponse;
                                        return status;
                                    }
                                }
                            }

                            if (response.reportingResults.valuesExtraData != null)
                            {
                                foreach (ProtoRPExtraDataSetType extSet in response.reportingResults.valuesExtraData)
                                {
                                    if (extSet.Count != response.reportingResults.ValuesCount)
                                    {
                                        status = ErrorCode.InvalidResponse;
                                        return status;
                                    }
                                }
                            }
                        }

                        // Get the values with their right measures. Usually a real measure is from the RPMeasure object.
                        // But if one of groupers (any, if many) is time grouper (of any level) then we have to get the time 
                        // measure from it.
                        RPMeasureUnitType measureUnit = report.Measure.Unit;
                        bool hasPercentInIt = false;
                        if (report.GrouperX != null)
                        {
                            if (report.GrouperX.timeOptions != null)
                            {
                                grouperType = report.GrouperX;
                            }
                            else if ((report.GrouperX.generalOptions != null) && (report.GrouperX.generalOptions.operation == ProtoRPGeneralGrouperTypeOperation.percent))
                            {
                                measureUnit = RPMeasureUnitType.NoUnit;
                                hasPercentInIt = true;
                            }
                        }
                        if (report.GrouperY != null)
                        {
                            if (report.GrouperY.timeOptions != null)
                            {
                                grouperType = report.GrouperY;
                            }
                            else if ((report.GrouperY.generalOptions != null) && (report.GrouperY.generalOptions.operation == ProtoRPGeneralGrouperTypeOperation.percent))
                            {
                                measureUnit = RPMeasureUnitType.NoUnit;
                                hasPercentInIt = true;
                            }
                        }

                        if (response.Error == ErrorCode.EmptyDataSetReturned)
                        {
                            histRep.Results = null;
                        }
                        else
                        {
                            histRep.Results = new RPChartResults(response.reportingResults, measureUnit, grouperType, report.Measure,
                                grprXid, grouperXname, grprYid, grouperYname, report.DataOrder, report.SortOrder, hasPercentInIt);
                        }
                    }

                    status = response.Error;
                    return status;
                }
                else
                {
                    return ErrorCode.InvalidResponse;
                }
            }
            finally
            {
                histRep.UpdateGetHistoricalDataFinished(status);
                histRep.FireOperationFinishedEvent(RequestAction.RPGetHistoricalReport, requestId);
            }
        }

        #region Private methods
        private ProtoResponseType GetFirstResponse(ProtoMessage message)
        {
            if ((message == null) || (message.responses == null) || (message.responses.Length < 1))
            {
                return null;
            }
            return message.responses[0];
        }

        private void RegisterToNotificationsIfNecessary(IGeneralACService acService)
        {
            lock (observedAcServicesLock)
            {
                if (observedAcServices.Exists(s => (s == acService)) == false)
                {
                    observedAcServices.Add(acService);
                    acService.ACCommunicator.NotificationReceive2 += new NotificationHandler2(acManager_NotificationReceive2);
                }
            }
        }

        private bool ExistsReportOperation(RPPredefinedReport report, RequestAction action)
        {
            return (report.GetRunningOperations(action).Length != 0);
        }

        private bool ExistsHistoricalReportOperation(RPHistoricalReport histReport, RequestAction action)
        {
            return (histReport.GetRunningOperations(action).Length != 0);
        }

        #endregion
    }
}
