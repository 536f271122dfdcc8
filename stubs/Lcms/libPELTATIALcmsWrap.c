/* Stand-in for PELTATIALcmsWrap.dll, the wrapper over LcmsAcquisitionLib.dll that hands the
   acquisition status and the road images to CS_PELTATIA (NativeMethods.cs) as separate values.
   It calls the LcmsAcquisitionLib stand-in lying beside it (libLcmsAcquisitionLib.so). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include "LcmsTypes.h"

static void (*getStatus)(sLcmsAcquisitionStatus *);
static LcmsError (*getImage)(sLcmsRoadSectionImage *, int);

static int load(void)
{
	Dl_info self;
	char path[1024], *slash;
	void *lib;
	if (getStatus && getImage) return 1;
	if (!dladdr((void *)load, &self) || !self.dli_fname) return 0;
	snprintf(path, sizeof path, "%s", self.dli_fname);
	slash = strrchr(path, '/');
	snprintf(slash ? slash + 1 : path, sizeof path - (slash ? slash + 1 - path : 0), "libLcmsAcquisitionLib.so");
	if (!(lib = dlopen(path, RTLD_NOW))) return 0;
	getStatus = (void (*)(sLcmsAcquisitionStatus *))dlsym(lib, "LcmsGetAcquiStatus");
	getImage = (LcmsError (*)(sLcmsRoadSectionImage *, int))dlsym(lib, "LcmsGetRoadImage");
	return getStatus && getImage;
}

LcmsError DLcmsGetRoadImage(int *_iSectionId, uint8_t **_ucImageLeft, uint8_t **_ucImageRight,
	int *_iImageWidth, int *_iImageHeight, int iImageType)
{
	sLcmsRoadSectionImage im;
	LcmsError r;
	if (!_iSectionId || !_ucImageLeft || !_ucImageRight || !_iImageWidth || !_iImageHeight) return System_NULL_POINTER;
	if (!load()) return Acquisition_SYSTEM_NOT_INITIALIZED;
	if ((r = getImage(&im, iImageType))) return r;
	*_iSectionId = im.iSectionId;
	*_ucImageLeft = im.pucImageLeft;
	*_ucImageRight = im.pucImageRight;
	*_iImageWidth = im.iImageWidth;
	*_iImageHeight = im.iImageHeight;
	return NO_ERROR;
}

/* _pAStatus: the two sLcmsSensorAcquiStatus as 8 uint, field by field, left then right. */
void DLcmsGetAcquiStatus(uint8_t *_pucAcquisitionInProgress, uint32_t *_puiSurveyId, double *_pdDistance_m,
	double *_pdTime_s, double *_pdSpeed_kmh, uint32_t *_puiEncoderCount, uint32_t *_uiSystemFault, uint32_t *_pAStatus)
{
	sLcmsAcquisitionStatus st;
	memset(&st, 0, sizeof st);
	if (load()) getStatus(&st);
	if (_pucAcquisitionInProgress) *_pucAcquisitionInProgress = st.ucAcquisitionInProgress;
	if (_puiSurveyId) *_puiSurveyId = st.uiSurveyId;
	if (_pdDistance_m) *_pdDistance_m = st.dDistance_m;
	if (_pdTime_s) *_pdTime_s = st.dTime_s;
	if (_pdSpeed_kmh) *_pdSpeed_kmh = st.dSpeed_kmh;
	if (_puiEncoderCount) *_puiEncoderCount = st.uiEncoderCount;
	if (_uiSystemFault) *_uiSystemFault = st.uiSystemFault;
	for (int s = 0; _pAStatus && s < 2; s++) {
		_pAStatus[s] = st.asSensorAcquiStatus[s].uiMissedProfiles;
		_pAStatus[2 + s] = st.asSensorAcquiStatus[s].uiProfileCount;
		_pAStatus[4 + s] = st.asSensorAcquiStatus[s].uiRoadSectionCount;
		_pAStatus[6 + s] = st.asSensorAcquiStatus[s].uiMissedRoadSections;
	}
}
