using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 対応カメラ情報 (filled by PropEditorNVMainModel.LoadCamData)
    /// </summary>
    public class PropEditorCameraData
    {
        /// <summary>マイク型カメラのアイコン</summary>
        private const int IconMicrophoneForm = 2;

        /// <summary>機種選択リスト</summary>
        public List<SupportCameraData> SupportCamDataList { get; } = new List<SupportCameraData>();

        /// <summary>機種データ</summary>
        public List<CameraData> CamDataList { get; } = new List<CameraData>();

        /// <summary>
        /// 機種選択リストの検索 (null when no entry has the index)
        /// </summary>
        public SupportCameraData SearchSupportCam(int index)
        {
            return SupportCamDataList.FirstOrDefault(data => data.Index == index);
        }

        /// <summary>
        /// 機種IDで検索 (null when not found)
        /// </summary>
        public CameraData SearchCameraData(int modelId)
        {
            return CamDataList.FirstOrDefault(data => data.ModelID == modelId);
        }

        /// <summary>
        /// 機種選択リストのインデックスと圧縮方式で検索 (null when not found)
        /// </summary>
        public CameraData SearchCameraData(int index, string compressMode)
        {
            SupportCameraData support = SearchSupportCam(index);
            if (support == null)
            {
                return null;
            }
            return CamDataList.FirstOrDefault(data => data.ModelName == support.ModelName && data.Compression == compressMode && data.FaceAlm == (index > 10000 && index <= 20000 ? 1 : 0));
        }

        /// <summary>
        /// マイク型カメラか（機種選択リストのインデックス）
        /// </summary>
        public bool IsMicrophoneFormIndex(int index)
        {
            SupportCameraData support = SearchSupportCam(index);
            return support != null && CamDataList.Any(data => data.ModelName == support.ModelName && data.Icon == IconMicrophoneForm);
        }

        /// <summary>
        /// マイク型カメラか（機種ID）
        /// </summary>
        public bool IsMicrophoneFormModelID(int modelId)
        {
            CameraData data = SearchCameraData(modelId);
            return data != null && data.Icon == IconMicrophoneForm;
        }

        /// <summary>
        /// 通常カメラ → 顔照合カメラ: the face camera of the same model and compression.
        /// </summary>
        /// <returns>顔照合カメラの機種ID (0: none)</returns>
        public int Convert_NormalCamToFaceCam(int modelId)
        {
            return Counterpart(modelId, 1);
        }

        /// <summary>
        /// 顔照合カメラ → 通常カメラ
        /// </summary>
        /// <returns>通常カメラの機種ID (0: none)</returns>
        public int Convert_FaceCamToNormalCam(int modelId)
        {
            return Counterpart(modelId, 0);
        }

        /// <summary>
        /// 同じ機種・圧縮方式で顔照合の有無が faceAlm の機種ID (0: none)
        /// </summary>
        private int Counterpart(int modelId, int faceAlm)
        {
            CameraData data = SearchCameraData(modelId);
            if (data == null)
            {
                return 0;
            }
            CameraData counterpart = CamDataList.FirstOrDefault(cam => cam.ModelName == data.ModelName && cam.Compression == data.Compression && cam.FaceAlm == faceAlm);
            return (counterpart == null) ? 0 : counterpart.ModelID;
        }
    }
}
