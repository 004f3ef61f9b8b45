using System.Resources;

namespace Ralvero.Core.Controls.Languages.Type
{
    public class Incident
    {
        private readonly ResourceManager _rm;
        public Incident(ResourceManager rm) => _rm = rm;

        public string GetString_IncId()
        {
            return _rm.GetString("TYPE_INC_INCID");
        }

        public string GetString_StartEvt()
        {
            return _rm.GetString("TYPE_INC_STARTEVT");
        }

        public string GetString_StartInc()
        {
            return _rm.GetString("TYPE_INC_STARTINC");
        }

        public string GetString_StopInc()
        {
            return _rm.GetString("TYPE_INC_STOPINC");
        }

        public string GetString_IncInfo()
        {
            return _rm.GetString("TYPE_INC_INCINFO");
        }

        public string GetString_IncX()
        {
            return _rm.GetString("TYPE_INC_INCX");
        }

        public string GetString_IncY()
        {
            return _rm.GetString("TYPE_INC_INCY");
        }

        public string GetString_IncWidth()
        {
            return _rm.GetString("TYPE_INC_WIDTH");
        }

        public string GetString_IncHeight()
        {
            return _rm.GetString("TYPE_INC_HEIGHT");
        }

        public string GetString_ImgWidth()
        {
            return _rm.GetString("TYPE_IMG_WIDTH");
        }

        public string GetString_ImgHeight()
        {
            return _rm.GetString("TYPE_IMG_HEIGHT");
        }

        public string GetString_SeqPath()
        {
            return _rm.GetString("TYPE_INC_SEQPATH");
        }

        public string GetString_SeqName()
        {
            return _rm.GetString("TYPE_INC_SEQNAME");
        }

        public string GetString_AckUserList()
        {
            return _rm.GetString("TYPE_INC_ACKUSERLIST");
        }

        public string GetString_FirstAckTime()
        {
            return _rm.GetString("TYPE_INC_FIRSTACKTIME");
        }

        public string GetString_LastAckTime()
        {
            return _rm.GetString("TYPE_INC_LASTACKTIME");
        }

        public string GetString_FilterName()
        {
            return _rm.GetString("TYPE_INC_FILTERNAME");
        }

        public string GetString_FilterState()
        {
            return _rm.GetString("TYPE_INC_FILTERSTATE");
        }

        public string GetString_FilterTime()
        {
            return _rm.GetString("TYPE_INC_FILTERTIME");
        }

        public string GetString_IncDetails()
        {
            return _rm.GetString("TYPE_INC_DETAILS");
        }

        public string GetString_EqtType()
        {
            return _rm.GetString("TYPE_INC_EQTTYPE");
        }

        public string GetString_EqtModel()
        {
            return _rm.GetString("TYPE_INC_EQTMODEL");
        }

        public string GetString_ComputerIp()
        {
            return _rm.GetString("TYPE_INC_COMPUTERIP");
        }

        public string GetString_ComputerName()
        {
            return _rm.GetString("TYPE_INC_COMPUTERNAME");
        }

        public string GetString_Duration()
        {
            return _rm.GetString("TYPE_INC_DURATION");
        }

        public string GetString_CreationFilterName()
        {
            return _rm.GetString("TYPE_INC_CREATIONFILTERNAME");
        }

        public string GetString_VehicleId()
        {
            return _rm.GetString("TYPE_INC_VEHICLEID");
        }

        public string GetString_Archived()
        {
            return _rm.GetString("TYPE_INC_ARCHIVED");
        }

        public string GetString_Provider()
        {
            return _rm.GetString("TYPE_INC_PROVIDER");
        }

        public string GetString_CameraId()
        {
            return _rm.GetString("TYPE_INC_CAMERAID");
        }

        public string GetString_CameraName()
        {
            return _rm.GetString("TYPE_INC_CAMERANAME");
        }

        public string GetString_LaneId()
        {
            return _rm.GetString("TYPE_INC_LANEID");
        }

        public string GetString_IncType()
        {
            return _rm.GetString("TYPE_INC_INCTYPE");
        }

        public string GetString_IncCategory()
        {
            return _rm.GetString("TYPE_INC_INCCATEGORY");
        }

        public string GetString_Finished()
        {
            return _rm.GetString("TYPE_INC_FINISHED");
        }

        public string GetString_Acked()
        {
            return _rm.GetString("TYPE_INC_ACKED");
        }

        public string GetString_RouteName()
        {
            return _rm.GetString("TYPE_INC_ROUTENAME");
        }

        public string GetString_MetricPoint()
        {
            return _rm.GetString("TYPE_INC_METRICPOINT");
        }

        public string GetString_MonitorId()
        {
            return _rm.GetString("TYPE_INC_MONITORID");
        }

        public string GetString_AckType()
        {
            return _rm.GetString("TYPE_INC_ACKTYPE");
        }

        public string GetString_Comment()
        {
            return _rm.GetString("TYPE_INC_COMMENT");
        }

        public string GetString_Note()
        {
            return _rm.GetString("TYPE_INC_NOTE");
        }

        public string GetString_AckComputerList()
        {
            return _rm.GetString("TYPE_INC_ACKCOMPUTERLIST");
        }

        public string GetString_ImgState()
        {
            return _rm.GetString("TYPE_INC_IMG_STATE");
        }

        public string GetString_ImgAck()
        {
            return _rm.GetString("TYPE_INC_IMG_ACK");
        }

        public string GetString_ImgCat()
        {
            return _rm.GetString("TYPE_INC_IMG_CAT");
        }

        public string GetString_ImgContext()
        {
            return _rm.GetString("TYPE_INC_IMG_CONTEXT");
        }

        public string GetString_LocalIp()
        {
            return _rm.GetString("TYPE_INC_LOCALIP");
        }

        public string GetString_CameraIp()
        {
            return _rm.GetString("TYPE_INC_CAMERAIP");
        }

        public string GetString_StartDateTimeUtc()
        {
            return _rm.GetString("TYPE_INC_START_DATETIMEUTC");
        }

        public string GetString_StartDateTimeLocal()
        {
            return _rm.GetString("TYPE_INC_START_DATETIMELOCAL");
        }

        public string GetString_StopDateTimeUtc()
        {
            return _rm.GetString("TYPE_INC_STOP_DATETIMEUTC");
        }

        public string GetString_StopDateTimeLocal()
        {
            return _rm.GetString("TYPE_INC_STOP_DATETIMELOCAL");
        }

        public string GetString_EventDateTimeUtc()
        {
            return _rm.GetString("TYPE_INC_EVENT_DATETIMEUTC");
        }

        public string GetString_EventDateTimeLocal()
        {
            return _rm.GetString("TYPE_INC_EVENT_DATETIMELOCAL");
        }

        public string GetString_FilterDateTimeUtc()
        {
            return _rm.GetString("TYPE_INC_FILTER_DATETIMEUTC");
        }

        public string GetString_FilterDateTimeLocal()
        {
            return _rm.GetString("TYPE_INC_FILTER_DATETIMELOCAL");
        }

        public string GetString_FirstAckDateTimeUtc()
        {
            return _rm.GetString("TYPE_INC_FIRSTACK_DATETIMEUTC");
        }

        public string GetString_FirstAckDateTimeLocal()
        {
            return _rm.GetString("TYPE_INC_FIRSTACK_DATETIMELOCAL");
        }

        public string GetString_LastAckDateTimeUtc()
        {
            return _rm.GetString("TYPE_INC_LASTACK_DATETIMEUTC");
        }

        public string GetString_LastAckDateTimeLocal()
        {
            return _rm.GetString("TYPE_INC_LASTACK_DATETIMELOCAL");
        }

        public string GetString_EqtIp()
        {
            return _rm.GetString("TYPE_INC_EQTIP");
        }

        public string GetString_Line()
        {
            return _rm.GetString("TYPE_INC_LINE");
        }

        public string GetString_Column()
        {
            return _rm.GetString("TYPE_INC_COLUMN");
        }

        public string GetString_Slave()
        {
            return _rm.GetString("TYPE_INC_SLAVE");
        }
        public string GetString_EqtName()
        {
            return _rm.GetString("TYPE_INC_EQTNAME");
        }

    }
}
